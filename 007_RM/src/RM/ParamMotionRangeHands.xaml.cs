namespace RM {
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for ParamMotionRangeHands.xaml
	/// </summary>
	public partial class ParamMotionRangeHands : UserControl {
		/// <summary>
		/// Holds only the XAML layout; it reads or writes no setting.
		/// </summary>
		public ParamMotionRangeHands() {
			InitializeComponent();
		}
	}
}
