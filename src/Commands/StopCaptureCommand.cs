namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Stop the capture process, restores normal state of the runtime
    /// </summary>
    public class StopCaptureCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public StopCaptureCommand(): base("StopCapture") { }
    }
}
