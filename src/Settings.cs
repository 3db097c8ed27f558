/*
 * Holds prediction settings that are read from and written to JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jallavia.Breeze.Client.Core;

public class Settings
{
    /// <summary>
    /// The mode is written as its enum name instead of its number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public PredictionMode PredictionMode { get; set; }

    public int Chunks { get; set; }
    public int BufferSize { get; set; }
    /// <summary>
    /// Keeps 1 when the JSON leaves this property out.
    /// </summary>
    public int LineBinning { get; set; } = 1;
}
