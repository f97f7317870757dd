using System.Windows;
using Microsoft.Practices.Prism.Regions;
using LibraryModel.Model;
using Microsoft.Practices.ServiceLocation;
using RM.Model.Books.BatteryBook;
using RM.Properties;
using RM.Resource;
using RM.PARSER;
using LibraryModel.Diagnostic;
using RM.View.ViewForI;

namespace RM
{
    /// <summary>
    /// Interaction logic for WindowAux.xaml
    /// </summary>
    public partial class WindowAux : Window
    {
        public WindowAux()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Test button handler: it does nothing, so clicking Test has no effect.
        /// </summary>
        private void OnTestClick(object sender, RoutedEventArgs e)
        {
         
            
        }



    }
}
