using System.Windows;
using System.Windows.Controls;

namespace RM
{
    public partial class ParamTargetsSelectorHands : UserControl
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

                // The label is filled from Title only while it has no content. A title set earlier
                // stays through later parameter changes. Assigning null throws when Title is read.
                if (lblTitle.Content == null)
                    lblTitle.Content = _param.Title;
            }
        }


        public ParamTargetsSelectorHands()
        {
            InitializeComponent();
        }

        public ParamTargetsSelectorHands(RM_GameParam param)
        {
            // lblTitle only exists after InitializeComponent, and the Param setter below writes to
            // it, so this order is required.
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
