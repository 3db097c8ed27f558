/*
 * Represents a command's outcome parsed from JSON with Newtonsoft and formats it as readable error
 * text.
 */
using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core;

public class CommandResult
{
    public string? Id { get; set; }
    public bool Success { get; set; }
    public string? Message { get; set; }
    public string? Error { get; set; }
    public int? Code { get; set; }
    public string? StackTrace { get; set; }

    /// <summary>
    /// Returns null when the JSON text is the literal null.
    /// </summary>
    public static CommandResult? FromJson(string json)
    {
        return JsonConvert.DeserializeObject<CommandResult>(json);
    }

    public override string ToString()
    {
        // Only present parts are joined, e.g. Error "Timeout", Code 5 and Message "late" give
        // "Timeout (5): late".
        return Error + (Code.HasValue ? $" ({Code})" : "") + (!string.IsNullOrEmpty(Message) ? ": " + Message : "") + (StackTrace != null ? "\r\n" + StackTrace : "");
    }
}
