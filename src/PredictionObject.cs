using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// Represents an object predicted by Breeze, unified across different modes
    /// </summary>
    public class PredictionObject
    {
        /// <summary>
        /// Id of the object, uniqueness across a prediction session is guaranteed
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Start time in .NET ticks
        /// </summary>
        public long StartTime { get; set; }

        /// <summary>
        /// End time in .NET ticks
        /// </summary>
        public long EndTime { get; set; }

        /// <summary>
        /// The line number in the data where the object starts
        /// </summary>
        public long StartLine { get; set; }
        
        /// <summary>
        /// The line number in the data where the object ends
        /// </summary>
        public long EndLine { get; set; }

        /// <summary>
        /// Values of the object descriptors given by the object format of the workflow
        /// </summary>
        public float[] Descriptors { get; set; }

        /// <summary>
        /// The shape of the object
        /// </summary>
        public ShapeObject Shape { get; set; }

        /// <summary>
        /// Details about the descriptors of this object
        /// </summary>
        public ObjectFormat ObjectFormat{ get; set; }

        /// <summary>
        /// Starttime converted to a local DateTimeOffset
        /// </summary>
        public DateTimeOffset StartTimeToDateTimeOffset =>
            new DateTimeOffset(new DateTime(StartTime, DateTimeKind.Utc)).ToLocalTime();

        /// <summary>
        /// EndTime converted to a local DateTimeOffset
        /// </summary>
        public DateTimeOffset EndTimeToDateTimeOffset =>
            new DateTimeOffset(new DateTime(EndTime, DateTimeKind.Utc)).ToLocalTime();

        /// <summary>
        /// Create a list of descriptors with name and value for this object
        /// </summary>
        /// <remarks>
        /// Uses the object format to build the list.
        /// Performance concern if used frequently, consider caching the result.
        /// </remarks>
        public List<ValueDescriptor> ValueDescriptors =>
            ObjectFormat.Descriptors.Select((d, i) => new ValueDescriptor(d, Descriptors[i])).ToList();

        /// <summary>
        /// Simplified access to the most significant descriptor, e.g. in classification the highest ranking class
        /// </summary>
        public byte ClassId => (byte)ValueDescriptors.First().Value;

        /// <summary>
        /// The center point of the object
        /// </summary>
        public (ushort x, ushort y)? CenterPoint => Shape == null ? null : (Shape.Center[0], Shape.Center[1]);

        /// <summary>
        /// The border points of the object
        /// </summary>
        public List<(ushort x, ushort y)> BorderPoints =>
            Shape?.Border?.Select(p => (p[0], p[1])).ToList();

        /// <summary>
        /// Shape object for transportation of object shape.
        /// </summary>
        public class ShapeObject
        {
            public int Start { get; set; }
            /// <summary>
            /// CenterPoint reads indexes 0 and 1, so Center needs at least two values whenever
            /// Shape is set.
            /// </summary>
            public ushort[] Center { get; set; }
            /// <summary>
            /// Each border point is read as [x, y]. BorderPoints is null when Shape or Border is
            /// null.
            /// </summary>
            public ushort[][] Border { get; set; }
        }

        /// <summary>
        /// Deserialize json
        /// </summary>
        /// <param name="json"></param>
        /// <param name="objectFormat"></param>
        /// <returns></returns>
        public static PredictionObject FromJson(string json, ObjectFormat objectFormat)
        {
            // If deserialization yields null, the next line throws.
            var predictionObject = JsonConvert.DeserializeObject<PredictionObject>(json);
            // This overwrites any ObjectFormat from the JSON. ValueDescriptors pairs format
            // descriptor i with Descriptors[i], so a format with 3 descriptors needs
            // Descriptors.Length of at least 3. A null format makes ValueDescriptors, ClassId and
            // ToString throw.
            predictionObject.ObjectFormat = objectFormat;
            // ClassId casts the first value to byte and drops the fraction, so 2.7 gives 2.
            // StartTime and EndTime are taken as UTC ticks, 10,000,000 per second, before
            // conversion to local time.
            return predictionObject;
        }

        /// <summary>
        /// Get a string representation of the object, e.g. for debugging purposes or serialization
        /// </summary>
        /// <returns></returns>
        public override string ToString() => string.Join(Environment.NewLine, ValueDescriptors);
    }
}
