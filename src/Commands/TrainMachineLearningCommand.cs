/*
 * Carries a TrainMachineLearning request. NumberOfEpochs defaults to 150; HiddenLayers is passed
 * as plain text.
 */
namespace Jallavia.Breeze.Client.Core.Commands
{
    public class TrainMachineLearningCommand : BreezeCommand
    {
        /// <summary>
        /// Unsigned, so the epoch count can never be negative.
        /// </summary>
        public uint NumberOfEpochs { get; set; } = 150;

        public string TrainingDataFile { get; set; }

        public string TestDataFile { get; set; }

        public string ModelOutputPath { get; set; }

        public int NumberOfClasses { get; set; }

        public string HiddenLayers { get; set; }

        public string Type { get; set; }

        public TrainMachineLearningCommand() : base("TrainMachineLearning")
        {
        }
    }

}
