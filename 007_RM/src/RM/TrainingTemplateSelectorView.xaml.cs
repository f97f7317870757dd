/*
 * Code-behind of the template selector window; its constructor only builds the window from the
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    // training template selector view
    public partial class TrainingTemplateSelectorView : Window
    {        
        public TrainingTemplateSelectorView()
        {
            InitializeComponent();
        }                
        
    }
}
