using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// How the object should be intepreted by socket client in streaming prediction mode.
    /// </summary>
    public class ObjectFormat
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ObjectDescriptor> Descriptors { get; set; }
    }

    /// <summary>
    /// Representation of the output/input lines of the prediction message.
    /// </summary>
    /// <remarks>
    /// Each line can have different target formats, and a line can also be of type <see cref="Class"/>.
    /// </remarks>
    public class Line
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// A line counts as classification whenever Classes is present, even if the list is empty.
        /// </summary>
        public bool IsClassification => Classes != null;
        /// <summary>
        /// Requires two or three classes, at least one named Background or "-", and one named
        /// Sample. For example, {Background, Sample} and {-, Sample, Other} both qualify. A null
        /// Classes returns false before Count is read.
        /// </summary>
        public bool IsSampleClassification =>
            IsClassification &&
            (Classes.Count == 2 || Classes.Count == 3) &&
            Classes.Exists(c => c.Name == "Background" || c.Name == "-") &&
            Classes.Exists(c => c.Name == "Sample");
        public List<Class> Classes { get; set; }
    }

    /// <summary>
    /// One class of a classification line
    /// </summary>
    public class Class
    {
        public string Name { get; set; }
        public string Color { get; set; }
        public int Value { get; set; }
        
        public override string ToString() => $"{Value}, {Name}, {Color}";
    }
    
    /// <summary>
    /// Description of a value of an object.
    /// </summary>
    /// <remarks>
    /// Contains a list of indices which can be used to look up it's name.
    /// </remarks>
    public class ObjectDescriptor
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public string Id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Class> Classes { get; set; }
        /// <summary>
        /// Example output: "Type: T, Name: N, Index: 2, Id: x, + 3 Classes". The class part is left
        /// out when Classes is null.
        /// </summary>
        public override string ToString()  =>
            $"Type: {Type}, Name: {Name}, Index: {Index}, Id: {Id}"
            + (Classes != null ? $", + {Classes.Count} Classes" : "");
    }

    /// <summary>
    /// Mainly for easy serialization, containing every detail of an object descriptor as well as the value
    /// of the descriptor available for an object.
    /// </summary>
    public class ValueDescriptor : ObjectDescriptor
    {
        /// <summary>
        /// Contains the value for the descriptor.
        /// </summary>
        /// <remarks>
        /// In the case of a numbering scheme <see cref="Descriptors"/> will contain the
        /// actual number of the descriptor instead of a lookup index, making it easier to use and understand.
        /// In all other cases, this will contain a value representing a lookup index.
        /// </remarks>
        public float Value { get; set; }
        
        /// <summary>
        /// Copies field by field; a null descriptor throws. The Classes list is shared with the
        /// source descriptor, not cloned.
        /// </summary>
        public ValueDescriptor(ObjectDescriptor descriptor, float value)
        {
            Type = descriptor.Type;
            Name = descriptor.Name;
            Index = descriptor.Index;
            Id = descriptor.Id;
            Classes = descriptor.Classes;
            Value = value;
        }


        /// <summary>
        /// Invariant culture keeps a decimal point, so 0.5 prints as 0.5 even on comma locales.
        /// </summary>
        public override string ToString() => base.ToString() + ", Value: " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
