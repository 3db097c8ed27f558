/*
 * Carries the parameters of a Train request. Time defaults to 10, NumberOfFolds to 5 and TopK to
 * 5. Every other field is sent exactly as set, with unset strings sent as null and unset ints as
 * 0.
 */
namespace Jallavia.Breeze.Client.Core.Commands
{
    public class TrainCommand : BreezeCommand
    {
        public int Time { get; set; } = 10;

        /// <summary>
        /// NumberOfFolds is unsigned, so it can never be negative.
        /// </summary>
        public uint NumberOfFolds { get; set; } = 5;

        public int TopK { get; set; } = 5;

        public string DataFile { get; set; }

        public string TestDataFile { get; set; }

        public string Type { get; set; }

        public int NumberOfClusters { get; set; }

        public int NumberOfClasses { get; set; }

        public string ModelFilePath { get; set; }

        public TrainCommand() : base("Train")
        {
        }

        public string Method { get; set; }

        public string Metric { get; set; }

        /// <summary>
        /// When true, all preprocessing setups are validated against the test data.
        /// </summary>
        public bool ValidateAllExperiments { get; set; }
    }
}
