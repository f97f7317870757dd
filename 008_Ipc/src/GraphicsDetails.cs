/*
 * Two-value enumeration naming a graphics detail setting, High or Low.
 */
namespace Ipc
{
    public enum GraphicsDetails
    {
        High,
        Low,
    }
}
