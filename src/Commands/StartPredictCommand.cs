namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Start the general prediction
    /// </summary>
    public class StartPredictCommand : BreezeCommand
    {
        /// <summary>
        /// Omitting IncludeObjectShape leaves it out of the JSON. An unset FrameCount goes out as
        /// 0, which means predicting without a limit.
        /// </summary>
        public StartPredictCommand(): base("StartPredict") { }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IncludeObjectShape { get; set; }

        /// <summary>
        /// How many frames to predict, 0 is infinity.
        /// </summary>
        public int FrameCount { get; set; }
    }
}
