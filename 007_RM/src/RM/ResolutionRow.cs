/*
 * Holds one screen resolution as a mutable width and height pair, the unit that the resolution
 * settings view model builds its list of choices from and compares by value.
 */
using System.Runtime.CompilerServices;

namespace RM
{
    public class ResolutionRow
    {
        private int width;

        private int height;

        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
        
        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// Stores the values as given, with no check for zero or negative sizes.
        /// </summary>
        public ResolutionRow(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
