/*
 * Lets a grouped X axis series report its largest display X value as text.
 */
using System;
using ELVANIX.Data.Type;

namespace ELVANIX.Data.Series.Interface
{
    public interface IGroupXAxisSeries
    {
        String LargestDisplayXValue { get; }
    }
}
