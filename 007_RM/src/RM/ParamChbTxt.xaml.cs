/*
 * Lets the user edit one integer game parameter as text. The text box's focus ticks and unticks
 * the check box. Each text change is parsed into Param.Value and echoed back into a display text
 * block. Tab key presses inside the grid are swallowed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamChbTxt.xaml
    /// </summary>
    public partial class ParamChbTxt : UserControl
    {
		private RM_GameParam m_param;
		public RM_GameParam Param
		{
			get
			{
				return m_param;
			}
			set
			{
				m_param = value;
			}
		}

        public ParamChbTxt()
        {
            InitializeComponent();

            UserControl.DataContext = this;
        }

		public ParamChbTxt(RM_GameParam param)
		{
			InitializeComponent();

			UserControl.DataContext = this;
			Param = param;
			// Param must be non-null here. The title is copied once, so a later change to Param
			// does not update the label.
			this.lblTitle.Content = Param.Title;
		}

		private void CustomTextbox_GotFocus(object sender, RoutedEventArgs e)
		{
			chbValue.IsChecked = true;
		}

		private void CustomTextbox_LostFocus(object sender, RoutedEventArgs e)
		{
			chbValue.IsChecked = false;
		}

		private void TxtValue_TextChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				// For example, "42" stores 42 and shows "42". Text such as "", "4x" or a number
				// outside the int range throws, and the empty catch keeps the previous Value.
				Param.Value = Convert.ToInt32(txtValue.Text);
				tbValue.Text = Param.Value.ToString();
			}
			catch (Exception ex)
			{

			}
		}

		private void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			// Marking Tab handled stops the event from going to further handlers up the route.
			if(e.Key == Key.Tab)
			{
				e.Handled = true;
			}
		}
	}
}
