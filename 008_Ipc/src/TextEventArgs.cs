/*
 * Event data that pairs an integer Id, fixed at construction, with a Text that starts null and is
 * filled in later.
 */
using System;

namespace Ipc
{
    public class TextEventArgs : EventArgs
    {
        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string text = null;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public TextEventArgs(int id)
        {
            this.id = id;
        }
    }
}
