/*
 * One Y axis label: its formatted text and its vertical location, which sets both the label's
 * centre in the axis area and the y of its horizontal grid line. Both values are fixed at
 * construction.
 */
using System.Windows.Media;
using System.Windows;

namespace ELVANIX.Charts.Axis.Ticks
{
    public class YAxisTick
    {
        #region Variables

        private FormattedText formattedText;
        private double location;

        #endregion

        #region Properties

        internal FormattedText FormattedText
        {
            get { return formattedText; }
        } // internal FormattedText FormattedText

        internal double Location
        {
            get { return location; }
        } // internal double Location

        #endregion

        #region Methods

        internal YAxisTick(FormattedText formattedText, double location)
        {
            this.formattedText = formattedText;
            this.location = location;
        }

        #endregion
    }
}
