using System;

/// <summary>
/// A therapist's note: its id, the file it refers to, its text, the therapist who wrote it and its
/// date.
/// </summary>
public class RM_Note
{
    public string Name { get; set; }

    public string FilePath { get; set; }

    public string Comment { get; set; }

    public int User { get; set; }

    public DateTime NoteDate { get; set; }
}
