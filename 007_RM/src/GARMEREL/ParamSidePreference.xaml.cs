/*
 * Edits one RM_GameParam through a slider: each slider move writes the parameter and its label,
 * and a click on the marker snaps a slider parameter to the nearer end of its range.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARMEREL
{
	/// <summary>
	/// Interaction logic for ParamSidePreference.xaml
	/// </summary>
	public partial class ParamSidePreference : UserControl
	{
		RM_GameParam param = null;

		public RM_GameParam Param { get { return param; } set { param = value; } }

		public ParamSidePreference()
		{
			this.InitializeComponent();
		}
		public ParamSidePreference(RM_GameParam param)
		{
			this.InitializeComponent();
			Param = param;
		}

		private void btnBack_Click(object sender, RoutedEventArgs e)
		{
			CtrlManager.ShowCurrent(CtrlId.CtrlGames);
		}

		private void sliderValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Slider slider = ((Slider)sender);
			// The cast truncates toward zero, so a slider at 3.7 stores 3.
			Param.value = (long)slider.Value;
			this.lblValue.Content = slider.Value.ToString();
		}

		private void borderMarker_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (Param.IsSlider())
			{
				if (Math.Round(Param.Max - Param.value) != Param.value) // The user search to find the valid marker
				{
					double newValue;
					// With min 0 and Max 10, value 3 gives 7 > 3 and snaps to 0, value 7 snaps to
					// 10, and value 5 fails the check above and stays put.
					if (Math.Abs(Param.Max - Param.value) > Param.value - Param.min)
						newValue = Param.min;
					else
						newValue = Param.Max;
					Param.value = (long)newValue;
					this.sliderValue.Value = newValue;
				}
			}
		}
	}
}
