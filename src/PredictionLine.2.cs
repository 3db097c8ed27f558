using System;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// Abstract class for handling prediction lines of different formats.
    /// </summary>
    public abstract class PredictionLine
    {
        protected PredictionLine(DateTimeOffset captureTime)
        {
            CaptureTime = captureTime;
        }

        /// <summary>
        /// Enumerates the supported line types
        /// </summary>
        public enum PredictionLineType
        {
            Id, ClassificationVector, QuantificationVector, ColorVector, Cluster, X, Y, TimeStamp,
            SampleClassificationVector
        }

        /// <summary>
        /// Retrieve the type of the line
        /// </summary>
        public PredictionLineType Type { get; protected set; }

        /// <summary>
        /// The number of bytes the line will consume in a message byte[] array
        /// </summary>
        public abstract int ByteCount { get; }

        /// <summary>
        /// If the line contains floats, get a value. Returns 0.0f otherwise.
        /// </summary>
        public abstract float GetFloatValue(int index);

        /// <summary>
        /// The time the prediction line was read locally
        /// </summary>
        public DateTimeOffset CaptureTime { get; protected set; }
    }
}
