namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Open the shutter of the hyperspectral camera, used when doing reference measurements.
    /// </summary>
    public class OpenShutterCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public OpenShutterCommand() : base("OpenShutter") {}
    }
}
