/*
 * Exposes the X axis scale to axis groups, plus an X invalidation event.
 */
using System;

namespace ELVANIX.Charts.Axis.Interface
{
    internal interface IXAxisGroups<TScale>
    {
        TScale XAxisScale { get; }

        event EventHandler XInvalidate;
    }
}
