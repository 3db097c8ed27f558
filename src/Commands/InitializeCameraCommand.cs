namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Initialize a specific camera
    /// </summary>
    public class InitializeCameraCommand : BreezeCommand
    {
        /// <summary>
        /// CameraId is an int, so it is always sent, as 0 when not set.
        /// </summary>
        public InitializeCameraCommand() : base("InitializeCamera") {}

        /// <summary>
        /// Device id of the camera the runtime should use.
        /// </summary>
        public int CameraId { get; set; }
    }
}
