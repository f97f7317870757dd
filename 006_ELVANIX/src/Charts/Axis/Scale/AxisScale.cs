/*
 * Holds the axis data and tick marks of one chart axis and rebuilds both lazily. Subclasses supply
 * UpdateAxisData and UpdateTickMarks. InvalidateAxis only raises a dirty flag, and the next read
 * of AxisData or TickMarks runs both builders. Init stores the chart that the builders can reach
 * through Chart.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;


namespace ELVANIX.Charts.Axis.Scale
{
    public abstract class AxisScale<TChart, TAxisData, TAxisTick>
    {
        #region Variables

        private Brush brush = Brushes.Black;

        private TChart chart;

        /// <summary>
        /// Starts true so the first read builds the lists.
        /// </summary>
        private bool dirty = true;

        private List<TAxisData> axisData = new List<TAxisData>();
        private List<List<TAxisTick>> tickMarks = new List<List<TAxisTick>>();

        #endregion

        #region Properties

        protected TChart Chart
        {
            get { return chart; }
        } // protected TChart Chart

        internal Brush Brush
        {
            get { return brush; }
            set { brush = value; }
        } // internal Brush Brush

        #endregion

        #region Methods
        
        internal void Init(TChart chart)
        {
            this.chart = chart;
        } // internal void Init(TChart chart)

        internal List<TAxisData> AxisData
        {
            get
            {
                Update();
                return axisData;
            } // get
        } // internal List<TAxisData> AxisData

        internal List<List<TAxisTick>> TickMarks
        {
            get
            {
                Update();
                return tickMarks;
            } // get
        } // internal List<List<TAxisTick>> TickMarks

        private void Update()
        {
            if (dirty)
            {
                // Clearing the flag first means a builder that reads AxisData or TickMarks gets
                // the current lists instead of re-entering Update. Axis data is built before the
                // ticks, so an UpdateTickMarks that reads AxisData sees the new data.
                dirty = false;

                axisData = UpdateAxisData();

                tickMarks = UpdateTickMarks();
            }
        } // private void Update()

        protected abstract List<TAxisData> UpdateAxisData();

        protected abstract List<List<TAxisTick>> UpdateTickMarks();

        internal void InvalidateAxis()
        {
            dirty = true;
        } // internal void InvalidateAxis()

        #endregion
    }
}
