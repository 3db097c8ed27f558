using System;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// PredictionLine of type Quantification. Used for regression vectors.
    /// </summary>
    public class QuantificationPredictionLine : PredictionLine
    {
        private readonly float[] _line;

        public QuantificationPredictionLine(DateTimeOffset captureTime, byte[] data, Int32 offset, Int32 lineWidth)
            : base(captureTime)
        {
            Type = PredictionLineType.QuantificationVector;
            // lineWidth floats take lineWidth * 4 bytes starting at offset; width 100 reads offset
            // to offset + 399. The bytes are copied raw, in the machine's byte order, and
            // BlockCopy throws if data is too short.
            _line = new float[lineWidth];
            // Copy data of buffer to float array
            Buffer.BlockCopy(data, offset, _line, 0, lineWidth * 4);
        }

        /// <summary>
        /// Get the number of bytes for this line. Number of values times 4, since all values are floats.
        /// </summary>
        public override int ByteCount => _line.Length * 4;

        public override float GetFloatValue(int index) => _line[index];

        public override string ToString() => string.Join(", ", _line);
    }
}
