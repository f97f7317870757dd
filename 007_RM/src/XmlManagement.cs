/*
 * Small XML files are read and written here. Each writer loads the whole file into an XmlDocument,
 * appends or edits one element under the root and saves the file back, so the file must already
 * hold a root element; CreateEmptyXML provides one. Result file paths carry an "XXX" placeholder
 * that becomes "LessonTraining" or "RandomTest". Readers select by XPath: they return the first
 * match's value, the matching nodes, or the numeric maximum, which is used to number new test
 * results. XmlNodesEnumerable presents an XPathNodeIterator's nodes as underlying XmlNode objects.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Xml.Schema;

public partial class XmlManagement
{
    public static void AddExerciseResult(string fileName, string exerciseNr, string result, bool lessonTraining)
    {
        string testType = "";
        if (lessonTraining == true)
        {
            testType = ("LessonTraining");
        }
        else
        {
           testType = ("RandomTest");
        }

        // The exercise number is doubled and padded to two digits, so "3" gives "06". Only
        // exercise numbers 0 to 4 produce "00" to "08". Convert.ToInt32 throws on non-numeric
        // text.
        String exerciseNrBase0 = String.Format("{0:D2}", (Convert.ToInt32(exerciseNr) * 2));
            
        // The results file of the test type, as AddTestResult names it; a new one starts empty.
        fileName = fileName.Replace("XXX", testType);
        if (!File.Exists(fileName))
            CreateEmptyXML(fileName, "TestResults");
        // With increment set, this is the highest test number already stored for the exercise plus
        // one, e.g. tests 01 and 02 give "03", and no match gives "01". exerciseNr goes into the
        // XPath unquoted, so the attribute is compared as a number.
        String maxVal = XmlManagement.GetMaxValue(fileName, "TestResults/Exercise[@exerciseNr = " + exerciseNr + "]/TestResult/@test", true);
        switch (testType)
        {
            case "LessonTraining":
            case "RandomTest":
                // For exercise numbers 0 to 4 the computed maximum is discarded and the test
                // number becomes "1", without the leading zero that GetMaxValue adds.
                if ((exerciseNrBase0 == "00") || (exerciseNrBase0 == "02") || (exerciseNrBase0 == "04") || (exerciseNrBase0 == "06") || (exerciseNrBase0 == "08"))
                {
                    maxVal = "0";
                    maxVal = (Convert.ToInt32(maxVal) + 1).ToString();
                }
                break;
            default:
                    break;
        }
        // fileName is already resolved here, so the Replace in AddTestResult finds no placeholder
        // and leaves it unchanged.
        XmlManagement.AddTestResult(fileName, exerciseNr, maxVal, result, lessonTraining);
    }
    /// <summary>
    /// The testType argument is stored as the Exercise element's exerciseNr attribute. Each call
    /// appends a new Exercise holding one TestResult with test and time attributes, so an exercise
    /// with several results has several Exercise elements. Existing ones are not reused.
    /// </summary>
    public static void AddTestResult(string fileName, string testType, string testNr, string result, bool lessonTraining)
    {
        if (lessonTraining == true)
            fileName = fileName.Replace("XXX", "LessonTraining");
        else
            fileName = fileName.Replace("XXX", "RandomTest");

        // A missing file is created with a TestResults root, because DocumentElement must exist
        // for the append below.
        if (!File.Exists(fileName))
            CreateEmptyXML(fileName, "TestResults");
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlElement parentForResult = doc.CreateElement("Exercise");
        XmlAttribute testTypeAttribute = doc.CreateAttribute("exerciseNr");
        XmlAttribute testNrAttribute = doc.CreateAttribute("test");

        XmlElement parentForResultForResult = doc.CreateElement("TestResult");
        XmlAttribute resultTimeAttribute = doc.CreateAttribute("time");
        parentForResult.AppendChild(parentForResultForResult);

        testTypeAttribute.Value = testType;
        testNrAttribute.Value = testNr;
        resultTimeAttribute.Value = result;

        parentForResult.Attributes.Append(testTypeAttribute);
        parentForResultForResult.Attributes.Append(testNrAttribute);
        parentForResultForResult.Attributes.Append(resultTimeAttribute);
        doc.DocumentElement.AppendChild(parentForResult);
        doc.Save(fileName);
    }
    /// <summary>
    /// Each call appends one Bookmarks element carrying the three attributes. The file must already
    /// exist with a root element, or Load throws.
    /// </summary>
    public static void AddBookmark(string fileName, string description, string bookId, string position)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlElement parentForNodes = doc.CreateElement("Bookmarks");
        XmlAttribute descriptionAttribute = doc.CreateAttribute("description");
        XmlAttribute bookIdAttribute = doc.CreateAttribute("bookId");
        XmlAttribute positionAttribute = doc.CreateAttribute("position");

        descriptionAttribute.Value = description;
        bookIdAttribute.Value = bookId;
        positionAttribute.Value = position;

        parentForNodes.Attributes.Append(descriptionAttribute);
        parentForNodes.Attributes.Append(bookIdAttribute);
        parentForNodes.Attributes.Append(positionAttribute);
        doc.DocumentElement.AppendChild(parentForNodes);
        doc.Save(fileName);
    }
    public static string GetDateInString(DateTime myDate)
    {
        // T and Z are not custom format specifiers, so they appear literally. The Z is added
        // whatever myDate's Kind is, so local times are not converted to UTC. HH is the 24-hour
        // clock.
        string template = "yyyy-MM-ddTHH:mm:ssZ";
        string actualTime;

        actualTime = myDate.ToString(template);
        return actualTime;
    }
    public static DateTime GetDateInDateTime(string date)
    {
        // DateTime.Parse uses the current culture and throws FormatException on unreadable text. A
        // trailing Z is read as UTC and converted to local time.
        return DateTime.Parse(date);
    }
    /// <summary>
    /// Appends one Account element with the values written as passed in. firstTimeLesson always
    /// starts as "true".
    /// </summary>
    public static void AddAccount(string fileName, string name, string pass, string id, string avatarPath, string date)
    {
       XmlDocument doc = new XmlDocument();
       doc.Load(fileName);
       XmlElement parentForNodes = doc.CreateElement("Account");
       XmlAttribute nameAttribute = doc.CreateAttribute("name");
       XmlAttribute passAttribute = doc.CreateAttribute("pass");
       XmlAttribute idAttribute = doc.CreateAttribute("id");
       XmlAttribute avatarAttribute = doc.CreateAttribute("avatar");
       XmlAttribute dateAttribute = doc.CreateAttribute("date");
       XmlAttribute firstTimeLessonAttribute = doc.CreateAttribute("firstTimeLesson");

       nameAttribute.Value = name;
       passAttribute.Value = pass;
       idAttribute.Value = id;
       avatarAttribute.Value = avatarPath;
       dateAttribute.Value = date;
       firstTimeLessonAttribute.Value = "true";

       parentForNodes.Attributes.Append(nameAttribute);
       parentForNodes.Attributes.Append(passAttribute);
       parentForNodes.Attributes.Append(idAttribute);
       parentForNodes.Attributes.Append(avatarAttribute);
       parentForNodes.Attributes.Append(dateAttribute);
       parentForNodes.Attributes.Append(firstTimeLessonAttribute);
       doc.DocumentElement.AppendChild(parentForNodes);
       doc.Save(fileName);
    }
    public static void DeleteFileIfExists(string fileName)
    {
        if (File.Exists(fileName))
        {
            // File.Delete fails on a read-only file, so that attribute is cleared first. Setting
            // Normal also drops any other attributes the file had.
            if ((File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                File.SetAttributes(fileName, FileAttributes.Normal);

            File.Delete(fileName);
        }
    }
    /// <summary>
    /// Rebuilds the settings file with a new random GUID in a Key node. It then replaces the word
    /// list file under the application root with four starter words. Both files are wiped first, so
    /// earlier content is lost.
    /// </summary>
    public static void CreateSettingsFile(string fileName)
    {
        CreateEmptyXML(fileName, "Settings");

        string keyValue = System.Guid.NewGuid().ToString();
        AddNode(fileName, ("Settings"), "Key", keyValue);

        string deleeFileName = RootPath.GetAppRoot() + "\\" + DeleeConfig.DeleeFileName;
        DeleteFileIfExists(deleeFileName);
        // The folder is found by cutting the word list's file name out of its full path.
        Directory.CreateDirectory(deleeFileName.Replace(DeleeConfig.DeleeFileName, ""));
        CreateEmptyXML(deleeFileName, "Words");
        fileName = deleeFileName;
        AddNode(fileName, ("Words"), "Word", "Test");
        AddNode(fileName, ("Words"), "Word", "Word");
        AddNode(fileName, ("Words"), "Word", "Auge");
        AddNode(fileName, ("Words"), "Word", "Brille");
    }
    /// <summary>
    /// Appends one Avatar element. Its name is the file name with ".jpg" removed, so "cat.jpg"
    /// becomes "cat". The Replace is case-sensitive, so ".JPG" stays.
    /// </summary>
    public static void AddAvatar(string fileName, string id, string destFileName)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlElement parentForNodes = doc.CreateElement("Avatar");
        XmlAttribute idAttribute = doc.CreateAttribute("id");
        XmlAttribute fileNameNodeAttribute = doc.CreateAttribute("fileName");
        XmlAttribute nameNodeAttribute = doc.CreateAttribute("name");

        idAttribute.Value = id;
        fileNameNodeAttribute.Value = destFileName;
        nameNodeAttribute.Value = destFileName.Replace(".jpg", "");

        parentForNodes.Attributes.Append(idAttribute);
        parentForNodes.Attributes.Append(fileNameNodeAttribute);
        parentForNodes.Attributes.Append(nameNodeAttribute);
        doc.DocumentElement.AppendChild(parentForNodes);
        doc.Save(fileName);
    }
    /// <summary>
    /// Any existing file is deleted first, so its content is lost. The result holds only the XML
    /// declaration and an empty root element. The method returns true whenever it finishes;
    /// failures throw instead.
    /// </summary>
    public static bool CreateEmptyXML(string fileName, string rootElement)
    {
        DeleteFileIfExists(fileName);

        string dir = Path.GetDirectoryName(fileName);
        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);
        
        
        // Creating and disposing at once releases the file handle so that Save below can write the
        // file.
        File.Create(fileName).Dispose();
        var xml = @"<?xml version=""1.0"" encoding=""utf-8"" ?><" + rootElement + "/>";
        XDocument doc;
        using (var stringReader = new StringReader(xml))
        using (var reader = new XmlTextReader(stringReader) { Namespaces = false })
            doc = XDocument.Load(reader);
        doc.Save(fileName);
        
        return true;
    }
    public static string GetNode(string fileName, string command)
    {
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNodeList nodeList = doc.SelectNodes(command);
        }
        catch(Exception e)
        {
        }

        return null;
    }
    /// <summary>
    /// Returns the string value of the first node the command selects, or "" when nothing matches.
    /// CurrentPosition becomes 1 after a successful MoveNext and stays 0 on an empty selection. The
    /// command must yield a node set, because Select rejects other result types.
    /// </summary>
    public static string GetXPathValue(string fileName, string command)
    {
        XPathDocument doc = new XPathDocument(fileName);
        XPathNavigator navigator = doc.CreateNavigator();

        XPathExpression expr = navigator.Compile(command);
        XPathNodeIterator node = navigator.Select(expr);
        node.MoveNext();
        
        if(node.CurrentPosition > 0)
            return node.Current.Value;

        return "";
    }
    /// <summary>
    /// Sets Value on the first match, which works for attribute and text nodes. Setting Value on an
    /// element throws InvalidOperationException. The file is saved and true is returned even when
    /// nothing matches.
    /// </summary>
    public static bool ReplaceNode(string fileName, string selectNodeCommand, string newValue)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlNodeList nodeList = doc.SelectNodes(selectNodeCommand);

        if (nodeList.Count > 0)
            if(nodeList.Count > 0)
                nodeList[0].Value = newValue;

        doc.Save(fileName);
        return true;
    }
    /// <summary>
    /// Removes only the first match, which must be a direct child of the root, or RemoveChild
    /// throws ArgumentException. The file is saved even when nothing matches.
    /// </summary>
    public static bool RemoveNode(string fileName, string selectNodeCommand)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlNodeList nodeList = doc.SelectNodes(selectNodeCommand);

        if (nodeList.Count > 0)
            doc.DocumentElement.RemoveChild(nodeList.Item(0));

        doc.Save(fileName);
        return true;
    }
    /// <summary>
    /// The returned nodes belong to a document that is never saved, so edits to them are not
    /// written back to the file.
    /// </summary>
    public static XmlNodeList GetDataSource(string fileName, string command)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlNodeList nodeList = doc.SelectNodes(command);
        return nodeList;
    }
    /// <summary>
    /// The application supplies the word list's path. Stripping the Word tags turns
    /// &lt;Word&gt;Test&lt;/Word&gt;&lt;Word&gt;Auge&lt;/Word&gt; into "Test,Auge,", and splitting
    /// gives Test and Auge. length is only a minimum: all words are returned when there are at
    /// least that many, otherwise null. Entities stay escaped, because InnerXml is raw markup.
    /// </summary>
    public static ArrayList GetWords(int length)
    {
        string deleeFile = Application.Current.GetDeleeFileFile();
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(deleeFile);
        XmlNode node = xmlDocument.SelectSingleNode("Words");
        string innerXml = node.InnerXml;
        innerXml = innerXml.Replace("<Word>", "").Replace("</Word>", ",");
        string[] tokens = innerXml.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length >= length)
        {
            ArrayList list = new ArrayList(tokens);
            return list;
        }

        return null;
    }
    public static XmlNodeList GetDataSource(string fileName, string command, string sortBy)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlNodeList nodeList = doc.SelectNodes(command);
        return nodeList;
    }
    /// <summary>
    /// A null fileName gives "". Otherwise every selected value is read as a double and the largest
    /// is truncated to a whole number, e.g. 1 and 3 give "04" with increment and "03" without. An
    /// empty selection counts as 0. D2 only pads, so 100 stays "100". A non-numeric value makes
    /// ValueAsDouble throw.
    /// </summary>
    public static string GetMaxValue(string fileName, string command, bool increment)
    {
        if (fileName == null)
            return "";

        XmlDocument doc = new XmlDocument();
        doc.Load(fileName);
        XmlReader reader = new XmlNodeReader(doc);

        XPathDocument xpath = new XPathDocument(reader);
        XPathNavigator navigator = xpath.CreateNavigator();
        // XPath 1.0 has no max(), so the largest of the selected values is taken here.
        XPathExpression expression = navigator.Compile(command);
        double maxValue = navigator.Select(expression).Cast<XPathNavigator>().Select(n => n.ValueAsDouble).DefaultIfEmpty(double.NaN).Max();
        long id = double.IsNaN(maxValue) ? 0 : (long)maxValue;

        if (increment == true)
            return String.Format("{0:D2}", (id + 1));
        else
            return String.Format("{0:D2}", id);
    }
}
/// <summary>
/// The nodes come out as XmlNode only when the iterator navigates an XmlDocument. For any other
/// source the cast in ToArray throws InvalidCastException.
/// </summary>
public class XmlNodesEnumerable : IEnumerable
{
    private XPathNodeIterator _iterator;
    public XmlNodesEnumerable(XPathNodeIterator iterator)
    {
        _iterator = iterator;
    }
    public XmlNode[] ToArray()
    {
        ArrayList list = new ArrayList();
        foreach (XmlNode node in this)
            list.Add(node);

        XmlNode[] array = (XmlNode[])list.ToArray(typeof(XmlNode));
        return array;
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return new Enumerator(_iterator);
    }
    private class Enumerator : IEnumerator
    {
        private object _current = null;
        public Enumerator(XPathNodeIterator iterator)
        {
            // An iterator that has already moved gives an empty enumeration, so a fresh iterator
            // is needed for each pass.
            if (iterator.CurrentPosition > 0)
                _current = null;
            else
                _current = iterator;
        }
        void IEnumerator.Reset()
        {
            _current = null;
        }
        object IEnumerator.Current
        {
            get
            {
                return _current;
            }
        }
        bool IEnumerator.MoveNext()
        {
            XPathNodeIterator iterator = (_current as XPathNodeIterator);
            if (iterator == null)
                return false;

            if (!iterator.MoveNext())
                return false;

            _current = iterator.Current.UnderlyingObject;
            return true;
        }
    }
}
