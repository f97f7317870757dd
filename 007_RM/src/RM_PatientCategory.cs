/*
 * Builds patient categories from the XML text that ContentCipher.Decrypt returns for
 * ContentStore's key and file name. GetAllCategories and GetCategory each read and parse that text
 * again on every call. Both take each node element named by CategoryXml and read the value
 * attribute of its id and name children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

public class RM_PatientCategory { 
    public int Id {
        get;
        set;
    }
    public string Name {
        get;
        set;
    }
    /// <summary>
    /// Categories come back in document order. Building the list at ToList throws a
    /// NullReferenceException for a node missing its id or name child, or the value attribute on
    /// either, and a FormatException for a non-numeric id.
    /// </summary>
    public static List<RM_PatientCategory> GetAllCategories() {
        string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));
        // The content file is not decoded here (ContentStore gives no text), so there is no category.
        if (content == null)
            return new List<RM_PatientCategory>();

        var document = XDocument.Parse(content);
        if (document != null) {
            var categories = document.Descendants(CategoryXml.NodeElement())
                .Select(n => new RM_PatientCategory {
                    Id = Convert.ToInt32(n.Element(CategoryXml.IdElement())
                                        .Attribute(CategoryXml.ValueAttribute())
                                        .Value),
                    Name = Convert.ToString(n.Element(CategoryXml.NameElement())
                                        .Attribute(CategoryXml.ValueAttribute())
                                        .Value)
                });

            return categories.ToList();
        }

        return null;
    }
    public  RM_PatientCategory() {

    }
    /// <summary>
    /// Returns the first node in document order whose id matches, or null when none does; with two
    /// nodes of id 3, the earlier one is returned.
    /// </summary>
    public static RM_PatientCategory GetCategory(int idCategory) {
        string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

        var document = XDocument.Parse(content);
        if (document != null) {
            var categories = document.Descendants(CategoryXml.NodeElement())
                .Where(n => { 
                    // Every node's id is parsed while filtering, so a malformed id in any node
                    // throws even when it is not the one sought.
                    return (Convert.ToInt32(n.Element(CategoryXml.IdElement()).Attribute(CategoryXml.ValueAttribute()).Value) == idCategory);
                })
                .Select(n => new RM_PatientCategory {
                    Id = Convert.ToInt32(n.Element(CategoryXml.IdElement())
                                        .Attribute(CategoryXml.ValueAttribute())
                                        .Value),
                    Name = Convert.ToString(n.Element(CategoryXml.NameElement())
                                        .Attribute(CategoryXml.ValueAttribute())
                                        .Value)
                });

            var sub = categories.ToList();
            if (sub.Count > 0)
                return sub[0];
            return null;
        }

        return null;
    }
}
