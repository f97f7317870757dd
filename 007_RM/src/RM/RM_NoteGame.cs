using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace RM
{
    /// <summary>
    /// A therapist's note on a game, a row of the table RM_NotesGame. Its levels link to it through
    /// RM_NotesGameEffectiveLevel.
    /// </summary>
    public class RM_NoteGame
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int Id { get; set; }

        [Column]
        public int IdGame { get; set; }

        [Column]
        public int IdDoctor { get; set; }

        [Column]
        public string Body { get; set; }

        [Column]
        public DateTime DateStamp { get; set; }
    }

    /// <summary>
    /// A game note written at one effective level of the game, a row of the table
    /// RM_NotesGameEffectiveLevel.
    /// </summary>
    public class RM_NoteGameEffectiveLevel
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int Id { get; set; }

        [Column]
        public int IdNoteGame { get; set; }

        [Column]
        public int IdEffectiveLevel { get; set; }

        [Column]
        public int IdDoctor { get; set; }

        internal RM_DataContext Context;

        // The game note this row links to, from the context the row belongs to
        public List<RM_NoteGame> RM_NoteGame
        {
            get { return Context.RM_NotesGame.Where(note => note.Id == IdNoteGame).ToList(); }
        }
    }
}
