using System.Windows;
using System.Windows.Controls;
using RM_GameDefinition;

namespace RM
{
    public partial class ParamSlideTrackOptions : UserControl
    {
        private RM_GameParam _param;

        private View_SlideTrack.UpSlideTrack_Status _status;

        public RM_GameParam Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;

                // The title is taken from lb only while the label is still empty. Once set,
                // swapping parameters never replaces it. Passing null throws when lb is read.
                if (lblTitle.Content == null)
                    lblTitle.Content = _param.lb;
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
