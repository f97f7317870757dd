using System;
using System.IO;
using System.Windows;
using System.Xml;

/// <summary>
/// The folder of the program, where its files lie.
/// </summary>
public static class RootPath
{
    public static string GetAppRoot()
    {
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
    }
}

/// <summary>
/// The words file.
/// </summary>
public static class DeleeConfig
{
    public const string DeleeFileName = "Delee.xml";
}

public static class DeleeApplicationExtensions
{
    public static string GetDeleeFileFile(this Application application)
    {
        return Path.Combine(RootPath.GetAppRoot(), DeleeConfig.DeleeFileName);
    }
}

public partial class XmlManagement
{
    // Adds <nodeName>value</nodeName> to the node the path selects.
    public static void AddNode(string fileName, string parentPath, string nodeName, string value)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlElement node = doc.CreateElement(nodeName);
        node.InnerText = value;
        doc.SelectSingleNode(parentPath).AppendChild(node);
        doc.Save(fileName);
    }
}
