/*
 * Paints the watermark as a left-aligned, unstretched VisualBrush background. It is checked again
 * whenever the text, the keyboard focus within the box or the Watermark itself changes, and
 * otherwise the local Background is cleared.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RM
{
    /// <summary>
    /// A text box that shows its Watermark in grey while it is empty and has no focus.
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        /// <summary>
        /// The change callback shows a newly set watermark at once, without waiting for an edit or
        /// a focus change.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(WatermarkTextBox),
            new PropertyMetadata(null, (box, e) => ((WatermarkTextBox)box).ShowWatermark()));

        public WatermarkTextBox()
        {
            TextChanged += (s, e) => ShowWatermark();
            IsKeyboardFocusWithinChanged += (s, e) => ShowWatermark();
        }

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        private void ShowWatermark()
        {
            // Clearing the value rather than assigning one lets a Background from a style or theme
            // come back. A Background set locally is lost.
            if (string.IsNullOrEmpty(Text) && !IsKeyboardFocusWithin && !string.IsNullOrEmpty(Watermark))
                Background = new VisualBrush(new TextBlock { Text = Watermark, Foreground = Brushes.Gray, Margin = new Thickness(2, 0, 0, 0) })
                { Stretch = Stretch.None, AlignmentX = AlignmentX.Left };
            else
                ClearValue(BackgroundProperty);
        }
    }
}
