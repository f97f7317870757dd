using System;
using System.Linq;
using System.Data.Linq.Mapping;
using RM;

/// <summary>
/// A therapist's note on a patient, kept as a row of the table RM_NotesPatient.
/// </summary>
public class RM_NotePatient : RM_Note
{
    private string title;
    private string body;

    [Column(IsPrimaryKey = true, IsDbGenerated = true)]
    public int Id { get; set; }

    [Column]
    public int IdPatient { get; set; }

    [Column]
    public int IdDoctor { get; set; }

    [Column(Storage = "title")]
    public string Title
    {
        get { return title; }
        set { HasChanges |= title != value; title = value; }
    }

    [Column(Storage = "body")]
    public string Body
    {
        get { return body; }
        set { HasChanges |= body != value; body = value; }
    }

    [Column]
    public DateTime DateStamp { get; set; }

    public DateTime LastModified
    {
        get { return DateStamp; }
        set { DateStamp = value; }
    }

    // The therapist who wrote the note
    public GarvoRioManager.Model.RM_Doctor Doctor
    {
        get { return ShDataMapping.TherapistsById.FirstOrDefault(d => d.IdDoctor == IdDoctor); }
    }

    // True once the title or the body was edited after the note was read or made
    public bool HasChanges { get; private set; }

    public static RM_NotePatient AddNotePatient(int idPatient, string body)
    {
        RM_NotePatient note = new RM_NotePatient { IdPatient = idPatient, IdDoctor = Singleton<RM.Settings>.Instance.User.IdDoctor, Body = body, LastModified = DateTime.Now };
        RM_DataContext context = new RM_DataContext();
        context.RM_NotesPatient.InsertOnSubmit(note);
        context.SubmitChanges();
        return note;
    }
}
