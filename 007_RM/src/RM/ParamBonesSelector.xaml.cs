using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Kinect_Shared;
using System.Windows.Ink;
using Ipc;
using CRY;
using System.Windows.Threading;
using RM.Properties;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamBonesSelector.xaml
    /// </summary>
    public partial class ParamBonesSelector : UserControl
    {
        #region private fields
        private RM_GameParam param;
        /// <summary>
        /// This is the shared SeatedView singleton, so every selector instance watches the same
        /// scene.
        /// </summary>
        SeatedView wView = SeatedView.Instance;
        #endregion

        #region public properties
        public RM_GameParam Param
        {
            get { return this.param; }
            set { this.param = value; }
        }
        #endregion

        #region constructors
        public ParamBonesSelector()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Selection is loaded later in OnSceneChanged, not here, so the control shows nothing
        /// until the view raises a property change.
        /// </summary>
        public ParamBonesSelector(RM_GameParam param)
        {

            this.InitializeComponent();

            // setting the param object
            this.param = param;

            // selecting the bones selector
            this.ctrlBonesSelector.CurrentEditModel = BonesSelectorView.EditModel.Players;

            // updating the label content
            this.lblTitle.Content = this.param.Name;

            // subscribe to model changes while shown, as the shared view outlives the selector
            this.Loaded += (sender, e) => this.wView.PropertyChanged += this.OnSceneChanged;
            this.Unloaded += (sender, e) => this.wView.PropertyChanged -= this.OnSceneChanged;
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Clearing the selection is left entirely to the bones selector view.
        /// </summary>
        private void OnResetMouseButton(object sender, RoutedEventArgs e)
        {
            // rest of the code is handled by the bone selector view
            this.ctrlBonesSelector.ResetSelection();
        }

        /// <summary>
        /// This runs on any property change of the view, whatever its name, and reloads the whole
        /// selection. In OarsEditor mode the bones come from the selected player's body. Otherwise
        /// they come from the param, and AxisToInclude must be an ObservableCollection of
        /// TransformationNode or the cast throws.
        /// </summary>
        private void OnSceneChanged(object a, PropertyChangedEventArgs b)
        {
            // load selected bones in the current player
            if (this.wView.MotionMode == MotionMode.OarsEditor)
                this.ctrlBonesSelector.SelectXenumBones(this.wView.SelectedPlayer.Body.ActiveBones);
            else
                this.ctrlBonesSelector.SelectBonesCollection((ObservableCollection<TransformationNode>)this.param.AxisToInclude, this.param.RequestedValue);
        }
        #endregion


    }
}
