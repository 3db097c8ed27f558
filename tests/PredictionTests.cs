/*
 * Reads one sample workflow and checks how prediction data is interpreted against it: stream lines
 * split from raw bytes, objects read from JSON with the workflow's object format, and the line
 * types and class colors the workflow reports. The workflow has two-pixel lines, so every byte
 * count below follows from LineWidth 2. A last test checks the XML that Visualization.Save writes.
 */
using System;
using System.Linq;
using System.Xml;
using Jallavia.Breeze.Client.Core;
using Xunit;

namespace Jallavia.Breeze.Client.Core.Tests
{
    public class PredictionTests
    {
        // Lines of two pixels: sample classification, classification (classes out of value order), quantification
        private const string WorkflowJson = @"{""Name"":""Nuts"",""Id"":""wf1"",""FieldOfView"":120.5,
            ""Settings"":{""PredictionMode"":""Normal"",""Chunks"":2},
            ""StreamFormat"":{""TimeFormat"":""Utc100NanoSeconds"",""LineWidth"":2,""Lines"":[
                {""Name"":""Sample"",""Index"":0,""Classes"":[{""Name"":""Background"",""Value"":0},{""Name"":""Sample"",""Value"":1}]},
                {""Name"":""Nut"",""Index"":1,""Classes"":[{""Name"":""Bad"",""Color"":""FF0000"",""Value"":1},{""Name"":""Good"",""Color"":""00FF00"",""Value"":0}]},
                {""Name"":""Fat"",""Index"":2}]},
            ""ObjectFormat"":{""Id"":""of"",""Descriptors"":[{""Name"":""Nut"",""Index"":0},{""Name"":""Area"",""Index"":1}]},
            ""AnalyseTree"":{""Name"":""Root"",""Nodes"":[{""Name"":""Segment"",""Params"":[{""Name"":""Threshold"",""Value"":""0.5""}]}]}}";

        /// <summary>
        /// Parsed once and shared; a test that changes a workflow parses its own copy instead.
        /// </summary>
        private static readonly WorkflowSetup Workflow = WorkflowSetup.FromJson(WorkflowJson);

        [Fact]
        public void Workflow_is_read_with_its_line_types_and_class_colors()
        {
            var workflows = WorkflowSetup.FromJsonArray("[" + WorkflowJson + "]");
            var workflow = Assert.Single(workflows);
            // A workflow's text is its Name.
            Assert.Equal("Nuts", workflow.ToString());
            Assert.Equal(PredictionMode.Normal, workflow.Settings.PredictionMode);
            Assert.Equal(TimeFormat.Utc100NanoSeconds, workflow.StreamFormat.TimeFormat);
            Assert.Equal("Area", workflow.ObjectFormat.Descriptors[1].Name);
            Assert.Equal("Threshold=0.5", workflow.AnalyseTree.Nodes.Single().Params.Single().ToString());
            // The expected types follow the line order: the line with Background and Sample
            // classes, the line with other classes, then the line with no classes.
            Assert.Equal(new[] { PredictionLine.PredictionLineType.SampleClassificationVector, PredictionLine.PredictionLineType.ClassificationVector,
                PredictionLine.PredictionLineType.QuantificationVector }, workflow.GetPredictionLineTypes());
            // Colors come back in class Value order, Good (0) before Bad (1), although the JSON
            // lists Bad first.
            Assert.Equal(new[] { "00FF00", "FF0000" }, workflow.GetClassColors());
        }

        [Fact]
        public void Class_colors_are_null_without_a_classification_line()
        {
            var workflow = WorkflowSetup.FromJson(WorkflowJson);
            // Removing index 1 drops the only line with object classes, which leaves no colors at
            // all.
            workflow.StreamFormat.Lines.RemoveAt(1);
            Assert.Null(workflow.GetClassColors());
        }

        [Fact]
        public void Stream_gives_one_line_for_each_line_of_the_stream_format()
        {
            var time = DateTimeOffset.Now;
            // One byte per pixel for each classification line, then two 4-byte floats for the
            // quantification line: 2 + 2 + 8 = 12 bytes.
            var data = new byte[] { 0, 1, 1, 0 }.Concat(BitConverter.GetBytes(3f)).Concat(BitConverter.GetBytes(-2f)).ToArray();

            var lines = PredictionLine.FromStream(data, time, Workflow);

            Assert.Equal(new[] { 2, 2, 8 }, lines.Select(l => l.ByteCount));
            Assert.Equal(Workflow.GetPredictionLineTypes(), lines.Select(l => l.Type));
            Assert.All(lines, l => Assert.Equal(time, l.CaptureTime));
            // The sample line shows its bytes 0 and 1 with a suffix naming its kind; the class
            // line shows 1 and 0 with its own suffix.
            Assert.Equal("0 1 (background/object)", lines[0].ToString());
            Assert.Equal("1 0 (object classes)", lines[1].ToString());
            // A byte of a classification line is read back as a float value.
            Assert.Equal(1f, lines[1].GetFloatValue(0));
            Assert.Equal(-2f, lines[2].GetFloatValue(1));
            Assert.Equal("3, -2", lines[2].ToString());
        }

        [Fact]
        public void Stream_with_more_bytes_than_the_workflow_has_lines_is_refused()
        {
            // 14 bytes is two more than the 12 that the workflow's three lines take.
            Assert.ThrowsAny<Exception>(() => PredictionLine.FromStream(new byte[14], DateTimeOffset.Now, Workflow));
        }

        [Fact]
        public void PredictionObject_is_read_with_its_descriptors_and_shape()
        {
            var start = new DateTime(2026, 12, 11, 8, 0, 0, DateTimeKind.Utc);
            // Times are DateTime ticks; the end lies one second after the start.
            var json = "{\"Id\":\"o1\",\"StartTime\":" + start.Ticks + ",\"EndTime\":" + start.AddSeconds(1).Ticks
                + ",\"Descriptors\":[1,12.5],\"Shape\":{\"Center\":[10,20],\"Border\":[[1,2],[3,4]]}}";

            var predictionObject = PredictionObject.FromJson(json, Workflow.ObjectFormat);

            Assert.Equal(new[] { "Nut", "Area" }, predictionObject.ValueDescriptors.Select(d => d.Name));
            // The class id is expected to be 1, the value of the Nut descriptor at index 0.
            Assert.Equal(1, predictionObject.ClassId);
            Assert.Equal(((ushort)10, (ushort)20), predictionObject.CenterPoint);
            Assert.Equal(new[] { ((ushort)1, (ushort)2), ((ushort)3, (ushort)4) }, predictionObject.BorderPoints);
            // The ticks are read back as UTC.
            Assert.Equal(start, predictionObject.StartTimeToDateTimeOffset.UtcDateTime);
            Assert.Equal(start.AddSeconds(1), predictionObject.EndTimeToDateTimeOffset.UtcDateTime);
            // A descriptor without an Id prints an empty Id.
            Assert.EndsWith("Name: Area, Index: 1, Id: , Value: 12.5", predictionObject.ToString());

            // Without a Shape both points stay null.
            var withoutShape = PredictionObject.FromJson("{\"Descriptors\":[0,1]}", Workflow.ObjectFormat);
            Assert.Null(withoutShape.CenterPoint);
            Assert.Null(withoutShape.BorderPoints);
        }

        [Fact]
        public void Visualization_is_saved_as_an_element_with_its_directions()
        {
            var document = new XmlDocument();
            var settings = (XmlElement)document.AppendChild(document.CreateElement("settings"));

            // Only Direction is set; right and up are written for the other two directions.
            new Visualization { Direction = "horizontal" }.Save(settings);

            Assert.Equal("<settings><visualization direction=\"horizontal\" horizontalDirection=\"right\" verticalDirection=\"up\" /></settings>",
                document.OuterXml);
        }
    }
}
