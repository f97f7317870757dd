/*
 * Shows one game parameter as a drop-down list. The parameter constructor makes the parameter the
 * DataContext, fills the title and marker brush, and hooks the selection and mouse handlers.
 * cmb_Loaded then takes the items from the parameter's object array and selects the entry at its
 * integer value. Each later selection writes the index back.
 */
namespace RM {
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for ParamComboBox.xaml
	/// </summary>
	public partial class ParamComboBox : System.Windows.Controls.UserControl {
		RM_GameParam param = null;
		public ParamComboBox() {
			InitializeComponent();
			if (param == null) param = new RM_GameParam();
		}

		public ParamComboBox(RM_GameParam param)
			: this() {
			this.param = param;
			this.DataContext = param;
			lblTitle.Content = param.Title;
			borderMarker.SetResourceReference(Border.BackgroundProperty, param.MarkerColor);
			cmb.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(cmb_SelectionChanged);
			cmb.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(cmb_PreviewMouseDown);
		}

		private void cmb_Loaded(object sender, RoutedEventArgs e) {
			try {
				if (param != null && param.GetData is object[]) {
					cmb.ItemsSource = param.GetData as object[];
					// This runs before SelectionChanged is hooked only for the parameterless
					// constructor, so only the parameter constructor mirrors later picks into
					// Value_Int.
					cmb.SelectedIndex = param.Value_Int;
				}
			}
			catch {
			}
		}

		private void cmb_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			param.Value_Int = cmb.SelectedIndex;
		}

		private void cmb_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			// Mouse presses are passed to the shared application settings instance before the list
			// handles them.
			ApplicationSettings.Instance.PreviewMouseDown(sender, e);
		}
	}
}
