/*
 * Keeps one font size in a static field shared across instances, read and written through the
 * static MyFontSize property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlFontSizeStorage.xaml
    /// </summary>
    public partial class CtrlFontSizeStorage : UserControl
    {
        private static double fontSize;

        private int myTest;

        public int MyTest
        {
            get { return this.myTest; }
            set { this.myTest = value; }
        }

        public static double MyFontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public CtrlFontSizeStorage()
        {
            InitializeComponent();
        }

        static CtrlFontSizeStorage()
        {
            // The static constructor runs once, before the type is first used, so MyFontSize
            // returns 12 until something assigns it.
            fontSize = 12d;
        }
    }
}
