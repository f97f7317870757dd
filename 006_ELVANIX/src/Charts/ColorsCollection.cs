using System.Windows.Media;

namespace ELVANIX.Charts
{
    /// <summary>
    /// Colour sets for the series of a chart.
    /// </summary>
    public static class ColorsCollection
    {
        /// <summary>Colours of equal weight, none standing out from the others.</summary>
        public static readonly Color[] EqualColorSet =
        {
            Color.FromRgb(70, 130, 180), Color.FromRgb(205, 133, 63), Color.FromRgb(60, 179, 113), Color.FromRgb(186, 85, 211),
            Color.FromRgb(205, 92, 92), Color.FromRgb(218, 165, 32), Color.FromRgb(72, 209, 204), Color.FromRgb(128, 128, 128)
        };
    }
}
