/*
 * Holds display direction choices and writes them as attributes of a visualization child element.
 */
using System.Xml;

namespace Jallavia.Breeze.Client.Core;

public class Visualization
{
    public string Direction { get; set; } = "vertical";
    public string HorizontalDirection { get; set; } = "right";
    public string VerticalDirection { get; set; } = "up";

    /// <summary>
    /// Each call appends a new element, so saving twice into the same node leaves two visualization
    /// children.
    /// </summary>
    public void Save(XmlElement settingsNode)
    {
        // The element has to come from the owner document of settingsNode before it can be
        // appended there.
        var visualizationNode = settingsNode.OwnerDocument!.CreateElement("visualization");
        settingsNode.AppendChild(visualizationNode);
        visualizationNode.SetAttribute("direction", Direction);
        visualizationNode.SetAttribute("horizontalDirection", HorizontalDirection);
        visualizationNode.SetAttribute("verticalDirection", VerticalDirection);
    }
}
