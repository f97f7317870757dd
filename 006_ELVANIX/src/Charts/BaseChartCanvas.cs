/*
 * Base of the chart drawing surfaces. Init stores the owning chart, and the two HintSeriesChanged
 * methods are empty hooks. Subclasses override them to react when all series change, or when one
 * sample of one series changes.
 */
using ELVANIX.Data.Series;
using System.Windows.Controls;


namespace ELVANIX.Charts
{
    public class BaseChartCanvas<TSeries, TData, TChart, TChartCanvas> : Control
        where TSeries : SeriesBase<TData>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        #region Variables

        private TChart chart;

        #endregion

        #region Properties

        internal TChart Chart
        {
            get { return chart; }
        } // internal TChart Chart

        #endregion

        #region Methods

        internal virtual void Init(TChart chart)
        {
            this.chart = chart;
        } // internal virtual void Init(TChart chart)

        internal virtual void HintSeriesChanged()
        {
        }
        internal virtual void HintSeriesChanged(int series, int index)
        {
        }

        #endregion
    }
}
