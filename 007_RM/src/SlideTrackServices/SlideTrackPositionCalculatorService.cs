/*
 * Holds the parameters of a slide track's motion. These are the mode chosen from SlideTrackModes,
 * the left and right limits for random motion, and the amplitude and period for sine motion. Each
 * property reads and writes its own backing field with no checks, so any double, including a
 * negative value or NaN, is stored as given.
 */
using RM;
using System.Xml.Linq;

namespace SlideTrackServices
{
    class SlideTrackPositionCalculatorService
    {
        #region DO
        /// <summary>
        /// Defaults to Random, the enum's first member, until Mode is set.
        /// </summary>
        SlideTrackModes _Mode;
        double _Amplitude ;
        double _Period;
        double _MaxLeft;
        double _MaxRight;
        #endregion
        #region properties
        internal SlideTrackModes Mode { get { return _Mode; } set { _Mode = value; } }
        public double MaxLeft
        {
            get { return _MaxLeft; }
            set { _MaxLeft = value; }
        }
        public double MaxRight { get { return _MaxRight; } set { _MaxRight = value; } }
        public double Amplitude { get { return _Amplitude; } set { _Amplitude = value; } }
        public double Period { get { return _Period; } set { _Period = value; } }
        #endregion
        #region constructor
        public SlideTrackPositionCalculatorService()
        {

        }
        public SlideTrackPositionCalculatorService(XElement xProgOptions)
        {
        }
        #endregion
        #region methods
        /// <summary>
        /// the form to save data to xml
        /// </summary>
        public XElement SaveToXElement()
        {
            return null;
        }
        #endregion
    }
}

namespace SlideTrackServices
{
    /// <summary>How the slide track moves: at random between its limits, or as a sine.</summary>
    enum SlideTrackModes
    {
        Random,
        Sinus
    }
}
