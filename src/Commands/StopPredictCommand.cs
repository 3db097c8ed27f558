namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Stop the prediction, restores normal state of the runtime
    /// </summary>
    public class StopPredictCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public StopPredictCommand(): base("StopPredict") { }
    }
}
