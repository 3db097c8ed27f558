/*
 * Holds one line of classification bytes, one byte per pixel, copied out of a larger message
 * buffer.
 */
using System;

namespace Jallavia.Breeze.Client.Core;

public class ClassificationPredictionLine : PredictionLine
{
    private readonly byte[] _line;

    public ClassificationPredictionLine(DateTimeOffset captureTime, byte[] data, int offset, int lineWidth, bool isSample)
        : base(captureTime)
    {
        // The sample flag picks the background/object variant that ToString reports; otherwise the
        // line carries object classes.
        Type = isSample ? PredictionLineType.SampleClassificationVector : PredictionLineType.ClassificationVector;
        _line = new byte[lineWidth];
        // The caller must make sure offset plus lineWidth fits in data, e.g. offset 100 with width
        // 64 needs at least 164 bytes.
        Buffer.BlockCopy(data, offset, _line, 0, lineWidth);
    }

    public int PixelCount => _line.Length;
    /// <summary>
    /// Equals PixelCount because each pixel takes one byte, and FromStream moves its read position
    /// forward by this amount.
    /// </summary>
    public override int ByteCount => _line.Length;
    public byte this[int index] => _line[index];
    public override float GetFloatValue(int index) => _line[index];

    public override string ToString()
    {
        return string.Join(" ", _line) + " (" + (Type == PredictionLineType.SampleClassificationVector ? "background/object" : "object classes") + ")";
    }
}
