using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using GarvoRioManager.Helper_classes;

namespace RM
{
    /// <summary>
    /// Reading of the VMall store and shopper XML: child element values and attributes with a default.
    /// </summary>
    public static class XmlReadExtensions
    {
        // Dates of the shopper log: with seconds as saved now, without them as saved before.
        public static readonly string[] DateFormats = { "dd-MM-yyyy HH:mm:ss", "dd-MM-yyyy HH:mm" };

        // Hands the child element's integer value, or the default, to set.
        public static void GetInt(this XElement element, string name, int defaultValue, Action<int> set)
        {
            set(element.Get(name, defaultValue));
        }

        // Hands the child element's text, or the default, to set.
        public static void GetString(this XElement element, string name, string defaultValue, Action<string> set)
        {
            set(element.Get(name, defaultValue));
        }

        public static void GetElements(this XElement element, string name, Action<XElement> action)
        {
            foreach (XElement child in element.Elements(name))
                action(child);
        }

        // The elements at the path of child names, such as "Aisles/Aisle".
        public static IEnumerable<XElement> GetElements(this XElement element, string path)
        {
            IEnumerable<XElement> elements = new[] { element };
            foreach (string name in path.Split('/'))
                elements = elements.Elements(name);
            return elements;
        }

        // The attribute of the element named name (the element itself or its child), of the default's type;
        // the default when either is absent.
        public static T GetValue<T>(this XElement element, string name, string attribute, T defaultValue)
        {
            XElement named = element.Name == name ? element : element.Element(name);
            XAttribute value = named == null ? null : named.Attribute(attribute);
            if (value == null)
                return defaultValue;
            if (typeof(T) == typeof(DateTime))
                return (T)(object)DateTime.ParseExact(value.Value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return (T)Convert.ChangeType(value.Value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
