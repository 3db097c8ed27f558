/*
 * Describes a tree node with parameters and child nodes; both lists start empty, so callers can
 * add without null checks.
 */
using System.Collections.Generic;

namespace Jallavia.Breeze.Client.Core;

public class GraphNode
{
    public string? Name { get; set; }
    public string? Alias { get; set; }
    public string? Id { get; set; }
    public int Index { get; set; }
    /// <summary>
    /// Returns null when Name was never set.
    /// </summary>
    public override string ToString() => Name!;
    public List<NodeParam> Params { get; set; } = [];
    public List<GraphNode> Nodes { get; set; } = [];
}
