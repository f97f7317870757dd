/*
 * Shows a game parameter as a slider whose bounds and starting value come from the parameter.
 * Every move is written back to the parameter's double value. A double-click jumps to the middle
 * of the range.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RM {
	/// <summary>
	/// Interaction logic for ParamSlider.xaml
	/// </summary>
	public partial class ParamSlider : UserControl {
		RM_GameParam param = null;

		public RM_GameParam Param {
			get { return param; }
			set { param = value; }
		}

		public ParamSlider() {
			InitializeComponent();
			if (param == null) param = new RM_GameParam();
		}

		public ParamSlider(RM_GameParam param)
			: this() {
			this.param = param;
			this.DataContext = param;
			lblTitle.Content = param.Title;
			borderMarker.SetResourceReference(Border.BackgroundProperty, param.MarkerColor);

			//slider
			sliderValue.Minimum = param.RangeMin;
			sliderValue.Maximum = param.RangeMax;
			// The bounds are set first so that the starting value is coerced into the parameter's
			// range and not the slider's defaults. The value is set before ValueChanged is hooked,
			// so this assignment is not written back.
			sliderValue.Value = param.Value_Double;
			sliderValue.ValueChanged += new RoutedPropertyChangedEventHandler<double>(sliderValue_ValueChanged);
			sliderValue.PreviewMouseDoubleClick += new MouseButtonEventHandler(sliderValue_PreviewMouseDoubleClick);
		}

		private void sliderValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			param.Value_Double = sliderValue.Value;
		}

		void sliderValue_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// For example, RangeMin 2 and RangeMax 8 give a midpoint of 5.
			sliderValue.Value = (param.RangeMax + param.RangeMin) / 2D;
			// ValueChanged fires only when the value actually changes, so this write keeps the
			// parameter in sync even when the slider already sat at the midpoint.
			param.Value_Double = sliderValue.Value;
		}
	}
}
