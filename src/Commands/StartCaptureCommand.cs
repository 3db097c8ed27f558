namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Start the capture of a fixed number of frames.
    /// </summary>
    public class StartCaptureCommand : BreezeCommand
    {
        /// <summary>
        /// NumberOfFrames and CaptureAsRGB are always sent, as 0 and false when unset.
        /// </summary>
        public StartCaptureCommand(): base("StartCapture") { }

        public int NumberOfFrames { get; set; }
        
        public bool CaptureAsRGB { get; set; }
    }
}
