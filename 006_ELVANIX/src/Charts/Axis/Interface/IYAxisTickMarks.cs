/*
 * Gives Y axis tick marks their scale and an event that signals Y invalidation.
 */
using System;

namespace ELVANIX.Charts.Axis.Interface
{
    internal interface IYAxisTickMarks<TScale>
    {
        TScale YAxisScale { get; }

        event EventHandler YInvalidate;
    }
}
