/*
 * Presents slide track settings to a screen. The view model owns a
 * SlideTrackPositionCalculatorService and a flag that says whether the screen may be edited. The
 * parameterless constructor builds a service with default parameters. The other constructor passes
 * the program options element to the service's XElement constructor and then sets IsEditable.
 */
using GalaSoft.MvvmLight;
using System.Xml.Linq;
using SlideTrackServices;

namespace SlideTrackViewModels
{
    class SlideTrackViewModel : ObservableObject
    {
        #region DO
        SlideTrackPositionCalculatorService _SlideTrackService;
        /// <summary>
        /// Starts true, so the parameterless constructor yields an editable view model.
        /// </summary>
        private bool _IsEditable = true;
        #endregion
        #region properties
        internal SlideTrackPositionCalculatorService SlideTrackService
        {
            get { return _SlideTrackService; }
            set { _SlideTrackService = value; }
        }
        public bool IsEditable { get { return _IsEditable; } set { _IsEditable = value; } }

        public int LeftValueDisplayed { get { return 0; } }
        public int RightValueDisplayed { get { return 0; } }
        public string AmplitudeDisplayed { get { return null; } }
        public string PeriodDisplayed { get { return null; } }
        public bool IsInRandomMode { get { return true; } set { } }
        public double MaxLeft { get { return 0; } set { value.ToString(); } }
        public double MaxRight { get { return 0; } set { value.ToString(); } }
        public bool IsInSinusMode { get { return true; } set { } }
        public double Amplitude { get { return 0; } set { value.ToString(); } }
        public double Period { get { return 0; } set { value.ToString(); } }
        #endregion
        #region constructors
        public SlideTrackViewModel()
        {
            SlideTrackService = new SlideTrackPositionCalculatorService();
        } 
        /// <summary>
        /// xProgOptions is handed to the service as its program options; isEditable sets whether
        /// the screen may be edited.
        /// </summary>
        public SlideTrackViewModel(XElement xProgOptions, bool isEditable)
        {
            // Creates a new service for each view model, so two view models given the same element
            // each hold their own service.
            SlideTrackService = new SlideTrackPositionCalculatorService(xProgOptions);
            IsEditable = isEditable;
        }
        #endregion
    }
}
