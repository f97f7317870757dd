/*
 * Reports a series' actual Y minimum and maximum and its largest display Y value.
 */
namespace ELVANIX.Data.Series.Interface
{
    public interface ISampleYAxisSeries<T>
    {
        T ActualYMinimum { get; }

        T ActualYMaximum { get; }

        T LargestDisplayYValue { get; }
    }
}
