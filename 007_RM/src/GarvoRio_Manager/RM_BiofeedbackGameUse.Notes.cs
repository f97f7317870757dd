using System.Collections.Generic;

namespace GarvoRio_Manager
{
    // The notes of RM_BiofeedbackGameUse, apart until RM_NoteGame is in the build.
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
