namespace ELVANIX.Charts.Axis.Area
{
    /// <summary>
    /// Axis area control bound to the canvas whose tick marks it shows.
    /// </summary>
    public class BaseAxis<TChartCanvas> : System.Windows.Controls.Control
    {
        #region Variables

        private TChartCanvas chartCanvas;
        private double visualMinimum = double.NaN;
        private double visualMaximum = double.NaN;
        private int majorDivisionNumber = -1;

        #endregion

        #region Properties
        
        internal virtual TChartCanvas ChartCanvas
        {
            get { return chartCanvas; }
            set { chartCanvas = value; }
        } // internal virtual TChartCanvas ChartCanvas

        /// <summary>The lower end the axis shows; NaN takes it from the data.</summary>
        public double VisualMinimum
        {
            get { return visualMinimum; }
            set { visualMinimum = value; OnChanged(); }
        }

        /// <summary>The upper end the axis shows; NaN takes it from the data.</summary>
        public double VisualMaximum
        {
            get { return visualMaximum; }
            set { visualMaximum = value; OnChanged(); }
        }

        /// <summary>The number of divisions between the axis labels; 0 shows no labels, -1 as many as the scale fits.</summary>
        public int MajorDivisionNumber
        {
            get { return majorDivisionNumber; }
            set { majorDivisionNumber = value; OnChanged(); }
        }

        /// <summary>Raised when the range or the divisions change, so the chart redraws.</summary>
        internal event System.EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, System.EventArgs.Empty);
        }

        #endregion
    } // class BaseAxis<TChartCanvas>
}
