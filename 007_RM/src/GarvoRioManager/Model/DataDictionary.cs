using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RM;

namespace RehabManager.RMClasses
{
    /// <summary>
    /// The manager's XML documents by name ("doctors"), each kept as name.xml in RM_Config.DataFolder.
    /// </summary>
    public static class DataDictionary
    {
        public static readonly Dictionary<string, object> Data = new Dictionary<string, object>();

        static DataDictionary()
        {
            Load();
        }

        // Reads the documents from the data folder; one not saved yet starts empty.
        public static void Load()
        {
            string file = FileOf("doctors");
            Data["doctors"] = File.Exists(file) ? XElement.Load(file) : new XElement("doctors");
        }

        public static void Save(string name)
        {
            Directory.CreateDirectory(RM_Config.DataFolder);
            ((XElement)Data[name]).Save(FileOf(name));
        }

        static string FileOf(string name)
        {
            return Path.Combine(RM_Config.DataFolder, name + ".xml");
        }
    }
}

namespace GarvoRioManager.Helper_classes
{
    public static class XElementExtensions
    {
        // The value of the child element, of the default's type; the default when it is absent.
        public static T Get<T>(this XElement element, string name, T defaultValue)
        {
            XElement child = element.Element(name);
            return child == null ? defaultValue : (T)System.Convert.ChangeType(child.Value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
