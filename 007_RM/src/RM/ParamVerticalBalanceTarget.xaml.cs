using System.Windows;
using System.Windows.Controls;

namespace RM
{
    public partial class ParamVerticalBalanceTarget : UserControl
    {
        private RM_GameParam _param;

        public RM_GameParam Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;

                // A title already set on the label is kept, so only the first parameter with a
                // non-null Title supplies it. Assigning a new parameter later leaves that title
                // unchanged. A null value throws here when Title is read.
                if (lblTitle.Content == null)
                    lblTitle.Content = _param.Title;
            }
        }


        public ParamVerticalBalanceTarget()
        {
            InitializeComponent();
        }

        public ParamVerticalBalanceTarget(RM_GameParam param)
        {
            // This must run before Param is assigned, because the setter writes to lblTitle, which
            // exists only after InitializeComponent.
            InitializeComponent();

            Param = param;
        }



        #region Events


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void Param_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }

        #endregion
    }
}
