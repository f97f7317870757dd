using System.Windows;
using System.Windows.Controls;

namespace RM
{
    public partial class ParamSlideTrackOptions : UserControl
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

                // The title is taken from Title only while the label is still empty. Once set,
                // swapping parameters never replaces it. Passing null throws when Title is read.
                if (lblTitle.Content == null)
                    lblTitle.Content = _param.Title;
            }
        }


        public ParamSlideTrackOptions()
        {
            InitializeComponent();
        }

        public ParamSlideTrackOptions(RM_GameParam param)
        {
            // InitializeComponent creates lblTitle, so it has to come before the Param assignment
            // below, which writes the title.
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
