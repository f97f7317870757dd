/*
 * Reports a series' actual X minimum and maximum and its largest display X value.
 */
namespace ELVANIX.Data.Series.Interface
{
    public interface ISampleXAxisSeries<T>
    {
        T ActualXMinimum { get; }

        T ActualXMaximum { get; }

        T LargestDisplayXValue { get; }
    }
}
