using System;
using System.Collections.Generic;
using System.Linq;

namespace Jallavia.Breeze.Client.Core;

/// <summary>
/// Abstract class for handling prediction lines of different formats.
/// </summary>
public abstract class PredictionLine
{
    /// <summary>
    /// Enumerates the supported line types
    /// </summary>
    public enum PredictionLineType
    {
        /// <summary>
        /// Id is implicitly 0, and ColorVector through TimeStamp continue at 5 to 9.
        /// </summary>
        Id,
        SampleClassificationVector = 1,
        ClassificationVector = 2,
        QuantificationVector = 3,
        ConfidenceValues = 4,
        ColorVector, Cluster, X, Y, TimeStamp
    }

    /// <summary>
    /// The number of bytes the line will consume in a message byte[] array
    /// </summary>
    public abstract int ByteCount { get; }

    /// <summary>
    /// If the line contains floats, get a value. Returns 0.0f otherwise.
    /// </summary>
    public abstract float GetFloatValue(int index);

    protected PredictionLine(DateTimeOffset captureTime)
    {
        CaptureTime = captureTime;
    }

    /// <summary>
    /// The time the prediction line was read locally
    /// </summary>
    public DateTimeOffset CaptureTime { get; protected set; }

    /// <summary>
    /// Retrieve the type of the line
    /// </summary>
    public PredictionLineType Type { get; protected set; }

    /// <summary>
    /// Splits one message into lines, taking one type per line in workflow order; each line
    /// consumes its ByteCount bytes, so two classification lines of width 640 need 1280 bytes.
    /// </summary>
    public static List<PredictionLine> FromStream(byte[] data, DateTimeOffset captureTime, WorkflowSetup workflowSetup)
    {
        var lines = new List<PredictionLine>();
        var lineTypes = workflowSetup.GetPredictionLineTypes();
        var lineWidth = workflowSetup.StreamFormat!.LineWidth.GetValueOrDefault();
        int position = 0;

        while (position < data.Length)
        {
            // First throws when bytes remain after every listed type has been used.
            var type = lineTypes.First();
            lineTypes.RemoveAt(0);

            // Only the three vector types can be built; any other type in the workflow throws.
            PredictionLine line = type switch
            {
                PredictionLineType.SampleClassificationVector => new ClassificationPredictionLine(captureTime, data, position, lineWidth, true),
                PredictionLineType.ClassificationVector => new ClassificationPredictionLine(captureTime, data, position, lineWidth, false),
                PredictionLineType.QuantificationVector => new QuantificationPredictionLine(captureTime, data, position, lineWidth),
                PredictionLineType.ConfidenceValues => throw new NotImplementedException("Please handle enum type ConfidenceValues"),
                _ => throw new NotImplementedException("Please handle new enum literal")
            };

            lines.Add(line);
            position += line.ByteCount;
        }

        // Catches a final line whose ByteCount carries position past the end of data.
        if (position != data.Length)
            throw new Exception("position != data.Length");

        return lines;
    }
}

/// <summary>
/// One frame's lines together with its frame number, time and raw metadata.
/// </summary>
public class PredictionLines : List<PredictionLine>
{
    public PredictionLines(long frameNumber, DateTimeOffset time, byte[] metaData, List<PredictionLine> predictionLines)
    {
        FrameNumber = frameNumber;
        Time = time;
        MetaData = metaData;
        AddRange(predictionLines);
    }

    public long FrameNumber { get; }
    public DateTimeOffset Time { get; }
    public byte[] MetaData { get; }
}
