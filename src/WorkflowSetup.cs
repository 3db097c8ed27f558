using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// Represents a workflow and provides interpretation of it's content
    /// </summary>
    /// <remarks>
    /// Instances of this class can be created manually or by fetching list of registered workflows
    /// </remarks>
    /// <seealso cref="GetWorkflowsCommand"/>
    /// <seealso cref="GetWorkflowSetupCommand"/>
    public class WorkflowSetup
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Description { get; set; }
        public float FieldOfView { get; set; }
        public Settings Settings { get; set; }
        public StreamFormat StreamFormat { get; set; }
        public ObjectFormat ObjectFormat { get; set; }
        public GraphNode AnalyseTree { get; set; }

        /// <summary>
        /// Get a list of the line types supported by this workflow
        /// </summary>
        /// <remarks>
        /// The number of lines should correspond to the  number of lines
        /// in a prediction message.
        /// </remarks>
        public List<PredictionLine.PredictionLineType> GetPredictionLineTypes()
        {
           // One entry per stream line, in stream order, so index i matches line i of a prediction
           // message.
           var lineTypes = new List<PredictionLine.PredictionLineType>();
           // A null StreamFormat or null Lines throws here.
           foreach (var line in StreamFormat.Lines)
           {
               // Null Classes means quantification. Sample classification is tested before plain
               // classification because sample lines also have Classes.
               if (line.Classes == null)
               {
                   lineTypes.Add(PredictionLine.PredictionLineType.QuantificationVector);
               }
               else if(line.IsSampleClassification)
               {
                   lineTypes.Add(PredictionLine.PredictionLineType.SampleClassificationVector);
               }
               else
               {
                   lineTypes.Add(PredictionLine.PredictionLineType.ClassificationVector);
               }
           }

           return lineTypes;
        }

        public List<string> GetClassColors()
        {
            try
            {
                var classColors = new List<string>();
                // The workflow has to have at least one classifier, the first classification should suffice
                var classificationLine = StreamFormat.Lines.First(line => line.IsClassification && !line.IsSampleClassification);
                // First throws if no plain classification line exists. The catch below turns that,
                // and a null StreamFormat, into a null result.
                var numberOfClasses = classificationLine.Classes.Count;
                // Order of the classifications does not have to be incrementally in the class values, we have to locate the correct values.
                for (var i = 0; i < numberOfClasses; i++)
                {
                    // Slot i holds the colour for class value i, and a value with no class leaves
                    // null. For example, values {0, 2, 5} give [c0, null, c2], and value 5 is
                    // never placed.
                    classColors.Add(
                        classificationLine.Classes.FirstOrDefault(c => c.Value == i)?.Color
                    );
                }

                return classColors;
            }
            catch
            {
                // Any failure returns null rather than an empty list.
                return null;
            }
        }

        /// <summary>
        /// Deserialize json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static WorkflowSetup FromJson(string json) => JsonConvert.DeserializeObject<WorkflowSetup>(json);

        /// <summary>
        /// Deserialize json array
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<WorkflowSetup> FromJsonArray(string json) => JsonConvert.DeserializeObject<List<WorkflowSetup>>(json);

        /// <summary>
        /// Returns <see cref="Name"/>.
        /// </summary>
        /// <remarks>
        /// ToString is mainly used for formatting in list boxes.
        /// </remarks>
        public override string ToString() => Name;
    }

    /// <summary>
    /// The format each line in the input stream will be presented as to the socket server, 
    /// and how it should be intepreted by the client.
    /// </summary>
    public class StreamFormat
    {
        /// <summary>
        /// Written and read by name, as "Utc100NanoSeconds" rather than 1.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TimeFormat TimeFormat { get; set; }

        /// <summary>
        /// Width of each line, that is the number of values. Null if mixed.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? LineWidth { get; set; }

        /// <summary>
        /// All input/output lines for this workflow
        /// </summary>
        public List<Line> Lines { get; set; }
    }
}
