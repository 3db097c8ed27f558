namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Close the shutter of the hyperspectral camera
    /// </summary>
    public class CloseShutterCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public CloseShutterCommand() : base("CloseShutter") {}
    }
}
