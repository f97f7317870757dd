namespace ELVANIX.Charts.Axis.Area
{
    /// <summary>
    /// Axis area control bound to the canvas whose tick marks it shows.
    /// </summary>
    class BaseAxis<TChartCanvas> : System.Windows.Controls.Control
    {
        #region Variables

        private TChartCanvas chartCanvas;

        #endregion

        #region Properties
        
        internal virtual TChartCanvas ChartCanvas
        {
            get { return chartCanvas; }
            set { chartCanvas = value; }
        } // internal virtual TChartCanvas ChartCanvas

        #endregion
    } // class BaseAxis<TChartCanvas>
}
