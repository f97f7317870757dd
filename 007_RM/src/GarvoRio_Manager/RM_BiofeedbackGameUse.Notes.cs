/*
 * Adds the Notes list to RM_BiofeedbackGameUse; the setter keeps the given list itself, not a
 * copy.
 */
using System.Collections.Generic;

namespace GarvoRio_Manager
{
    // The notes of RM_BiofeedbackGameUse.
    public partial class RM_BiofeedbackGameUse
    {
        private List<RM_NoteGame> notes;

        public List<RM_NoteGame> Notes
        {
            get { return notes; }

            set { notes = value; }
        }
    }
}
