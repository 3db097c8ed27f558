using System;
using System.Collections.Generic;
using System.Linq;

namespace Jallavia.Breeze.Client.Core;

public abstract class PredictionLine
{
    public enum PredictionLineType
    {
        SampleClassificationVector = 1,
        ClassificationVector = 2,
        QuantificationVector = 3,
        ConfidenceValues = 4
    }

    public abstract int ByteCount { get; }
    public abstract float GetFloatValue(int index);

    protected PredictionLine(DateTimeOffset captureTime)
    {
        CaptureTime = captureTime;
    }

    public DateTimeOffset CaptureTime { get; }
    public PredictionLineType Type { get; protected set; }

    public static List<PredictionLine> FromStream(byte[] data, DateTimeOffset captureTime, WorkflowSetup workflowSetup)
    {
        var lines = new List<PredictionLine>();
        var lineTypes = workflowSetup.GetPredictionLineTypes();
        var lineWidth = workflowSetup.StreamFormat!.LineWidth.GetValueOrDefault();
        int position = 0;

        while (position < data.Length)
        {
            PredictionLine line;
            var type = lineTypes.First();
            lineTypes.RemoveAt(0);

            line = type switch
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

        if (position != data.Length)
            throw new Exception("position != data.Length");

        return lines;
    }
}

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
