using System.Windows;
using System.Windows.Controls;

namespace RM
{
    public partial class ParamTargetsSelectorFoots : UserControl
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

                // An existing label title always wins. Title fills the label only while Content is
                // null, so a later parameter change keeps the first title. A null parameter throws
                // on the Title access.
                if (lblTitle.Content == null)
                    lblTitle.Content = _param.Title;
            }
        }


        public ParamTargetsSelectorFoots()
        {
            InitializeComponent();
        }

        public ParamTargetsSelectorFoots(RM_GameParam param)
        {
            // Run before setting Param: the setter touches lblTitle, which is only created by
            // InitializeComponent.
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
