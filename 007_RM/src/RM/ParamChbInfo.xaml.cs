using System;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamChbInfo.xaml
    /// </summary>
    public partial class ParamChbInfo : UserControl
    {
        #region private members
        RM_GameParam param;
        #endregion

        public ParamChbInfo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads the initial state from CurValue, but user changes go to RequestedValue.
        /// </summary>
        public ParamChbInfo(RM_GameParam param)
        {
            this.InitializeComponent();

            // setting the param object
            this.param = param;

            // updating the label content
            this.lblTitle.Content = this.param.Name;

            // checkbox
            this.chbValue.IsChecked = Convert.ToBoolean(param.CurValue);

            // tb info
            this.tbInfo.Text = param.Description;

            // Handlers are attached only after IsChecked is set from CurValue, so building the
            // control never writes RequestedValue.
            this.chbValue.Checked += this.OnChecked;
            this.chbValue.Unchecked += this.OnUnchecked;
        }

        private void OnSelected(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Checked stores 1 and unchecked stores 0.
        /// </summary>
        private void OnChecked(object sender, RoutedEventArgs e)
        {
            // setting the value of the param
            this.param.RequestedValue = 1;
        }
        
        private void OnUnchecked(object sender, RoutedEventArgs e)
        {
            // setting the value of the param
            this.param.RequestedValue = 0;
        }
        
    }
}
