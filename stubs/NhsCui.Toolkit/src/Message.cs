// Stand-in for the NHS CUI toolkit's message window: a dialog with a topic, a text and an OK button.
using System.Windows;
using System.Windows.Controls;

namespace NhsCui.Toolkit.Window
{
    public enum MessageType
    {
        Information,
        Exclamation,
        Error
    }

    public class Message : System.Windows.Window
    {
        public Message(MessageType type, string topic, string text)
        {
            Title = type.ToString();
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var ok = new Button { Content = "OK", IsDefault = true, IsCancel = true, Margin = new Thickness(8) };
            ok.Click += (sender, e) => Close();
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = topic, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(ok);
            Content = panel;
        }
    }
}
