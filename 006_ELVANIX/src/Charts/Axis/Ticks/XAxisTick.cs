/*
 * An immutable x-axis tick that pairs formatted label text with its location along the axis, both
 * set in the constructor and readable only inside the assembly.
 */
#region

using System.Windows.Media;

#endregion

namespace ELVANIX.Charts.Axis.Ticks
{
    public class XAxisTick
    {
        internal FormattedText FormattedText
        {
            get { return formattedText; }
        }

        private FormattedText formattedText;

        internal double Location
        {
            get { return location; }
        }

        private double location;

        internal XAxisTick(FormattedText formattedText, double location)
        {
            this.formattedText = formattedText;
            this.location = location;
        }
    }
}
