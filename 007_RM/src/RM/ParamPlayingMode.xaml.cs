/*
 * Maps two radio buttons onto a game parameter. The first sets Param.Value to 1 and the second to
 * 2. The parameter's title is shown in a label when a parameter is passed to the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamPlayingMode.xaml
    /// </summary>
    public partial class ParamPlayingMode : UserControl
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

        public ParamPlayingMode()
        {
            InitializeComponent();

            UserControl.DataContext = this;
        }

		public ParamPlayingMode(RM_GameParam param)
		{
			InitializeComponent();

			UserControl.DataContext = this;
			Param = param;
			this.lblTitle.Content = Param.Title;
		}

		private void rbMotionMode1_Checked(object sender, RoutedEventArgs e)
		{
			// The guard covers Checked events raised while Param is still unassigned, for example
			// during InitializeComponent.
			if (Param != null)
				Param.Value = 1;
		}

		private void rbMotionMode2_Checked(object sender, RoutedEventArgs e)
		{
			if (Param != null)
				Param.Value = 2;
		}
	}
}
