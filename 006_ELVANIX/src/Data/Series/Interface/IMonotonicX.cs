/*
 * Looks up sample indices before and after a given X value.
 */
using ELVANIX.Data.Type;

namespace ELVANIX.Data.Series.Interface
{
    public interface IMonotonicX<TType>
    {
        int IndexBefore(TType value);

        int IndexAfter(TType value);
    }
}
