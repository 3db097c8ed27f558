using System;

namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Take dark reference frames
    /// </summary>
    public class TakeDarkReferenceCommand : BreezeCommand
    {
        /// <summary>
        /// AutoChangeState defaults to true, and the white reference command has no such field.
        /// CameraId and IntegrationTime are sent as null when unset.
        /// </summary>
        public bool AutoChangeState { get; set; } = true;
        
        public TakeDarkReferenceCommand() : base("TakeDarkReference") { }

        /// <summary>
        /// Not used, ignore
        /// </summary>
        public String Action { get; set; }

        /// <summary>
        /// Path to which to save the reference to
        /// </summary>
        public String ReferencePath { get; set; }

        /// <summary>
        /// Display a progress dialog
        /// </summary>
        public bool Progress { get; set; }

        /// <summary>
        /// Use given camera, likely deprecated as the runtime takes care of this
        /// </summary>
        public Int32? CameraId { get; set; }

        /// <summary>
        /// Use specific integration time in ms
        /// </summary>
        public float? IntegrationTime { get; set; }
    }
}
