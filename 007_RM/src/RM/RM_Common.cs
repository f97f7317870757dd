using System.Windows.Media;

namespace RM
{
    /// <summary>Helpers the parameter editors share.</summary>
    public static class RM_Common
    {
        /// <summary>A brush of the colour A, R, G, B, with one gradient stop at each offset of stops.</summary>
        public static Brush createBrush(double[] stops, int A, int R, int G, int B)
        {
            Color color = Color.FromArgb((byte)A, (byte)R, (byte)G, (byte)B);
            LinearGradientBrush brush = new LinearGradientBrush();
            foreach (double offset in stops)
                brush.GradientStops.Add(new GradientStop(color, offset));
            return brush;
        }
    }

    /// <summary>The offsets of a gradient's stops.</summary>
    public class RM_Gradient
    {
        public double[] aStops;
    }
}
