/*
 * Holds a name/value pair; null parts print as empty text.
 */
namespace Jallavia.Breeze.Client.Core;

public class NodeParam
{
    public string? Name { get; set; }
    public string? Value { get; set; }
    public override string ToString() => Name + "=" + Value;
}
