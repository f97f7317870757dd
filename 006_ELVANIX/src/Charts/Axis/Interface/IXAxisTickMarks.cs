/*
 * Gives X axis tick marks their scale and an event that signals X invalidation.
 */
using System;

namespace ELVANIX.Charts.Axis.Interface
{
    internal interface IXAxisTickMarks<TScale>
    {
        TScale XAxisScale { get; }

        event EventHandler XInvalidate;
    }
}
