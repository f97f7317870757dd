/*
 * Shows a vertical balance target whose top spacer height follows the Y value of a Target
 * view-model, with title, converter resource and ellipse colour taken from the game parameter. The
 * spacer is set once on load and again whenever X or Y changes. Because the change may be raised
 * off the UI thread, that update is posted through the Dispatcher. The parameterless constructor
 * creates no Target, so in that case the spacer is never resized.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Xml.Linq;
using RM.Common.Wpf.ViewModel;
using Colors = System.Windows.Media.Colors;

namespace RM
{
    public partial class ParamVerticalBoardBalanceTarget : UserControl
    {
		#region Fields

        private RM_GameParam currentParam = null;
        private Common.Wpf.ViewModel.Target miniTargetKinect = null;

		#endregion

		#region Properties

        public RM_GameParam Param
        {
            get { return currentParam; }
            set { currentParam = value; }
        }

		#endregion

        #region Constructor

        public ParamVerticalBoardBalanceTarget()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(WalkerTargetMapCtrl_Loaded);
        }

        public ParamVerticalBoardBalanceTarget(RM_GameParam param)
        {
            currentParam = param;
            // The converter is registered before InitializeComponent so the markup can find the
            // "valueConverter" resource while it is built.
            this.Resources.Add("valueConverter", currentParam.ConverterType);
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(WalkerTargetMapCtrl_Loaded);
            lblTitle.Content = currentParam.Caption;
            ctrlVerticalBalanceTarget.Ellipse.Fill = Common.Wpf.Drawing.Utility.CreateBrushFromHexColorString(param.TargetColor);
            miniTargetKinect = new Common.Wpf.ViewModel.Target();
			// Only this constructor subscribes, so only controls built with a parameter react to
			// target movement.
			miniTargetKinect.PropertyChanged += new PropertyChangedEventHandler(miniTargetKinect_PropertyChanged);
        }

        #endregion

        #region Handlers

        #region MouseEvents

        void WalkerTargetMapCtrl_Loaded(object sender, RoutedEventArgs e)
        {
			if (miniTargetKinect != null)
			{
				brdTop.Height = miniTargetKinect.Y;
			}
        }

        #endregion

        #region KinectEvents

        void miniTargetKinect_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("X") || e.PropertyName.Equals("Y"))
            {
                // BeginInvoke queues the update without blocking the raising thread; the null
                // check is repeated because the lambda runs later.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (miniTargetKinect != null)
                    {
                        brdTop.Height = miniTargetKinect.Y;
                    }
                }));
            }
        }

        #endregion

        #endregion
	}
}
