using System;
using System.Xml.Linq;
using Sylelor.RuleMaster.RulesCommon;

/// <summary>
/// A therapist's note on a patient, kept as a row of the table RM_NotesPatient.
/// </summary>
public class RM_NotePatient
{
    public int IdPatient { get; set; }

    public string Body { get; set; }

    public DateTime LastModified { get; set; }

    public static RM_NotePatient AddNotePatient(int idPatient, string body)
    {
        RM_NotePatient note = new RM_NotePatient { IdPatient = idPatient, Body = body, LastModified = DateTime.Now };
        new Transaction(new InsertData("RM_NotesPatient", new XElement("RM_NotesPatient",
            new XElement("IdPatient", idPatient),
            new XElement("Body", body),
            new XElement("DateStamp", note.LastModified))), true);
        return note;
    }
}
