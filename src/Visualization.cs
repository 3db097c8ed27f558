using System.Xml;

namespace Jallavia.Breeze.Client.Core;

public class Visualization
{
    public string Direction { get; set; } = "vertical";
    public string HorizontalDirection { get; set; } = "right";
    public string VerticalDirection { get; set; } = "up";

    public void Save(XmlElement settingsNode)
    {
        var actuatorsNode = settingsNode.OwnerDocument!.CreateElement("visualization");
        settingsNode.AppendChild(actuatorsNode);
        actuatorsNode.SetAttribute("direction", Direction);
        actuatorsNode.SetAttribute("horizontalDirection", HorizontalDirection);
        actuatorsNode.SetAttribute("verticalDirection", VerticalDirection);
    }
}
