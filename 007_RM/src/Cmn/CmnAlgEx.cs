using System;

namespace Cmn
{
    public static class CmnAlgEx
    {
        /// <summary>
        /// The text shown for a value of an enumeration: its name.
        /// </summary>
        public static string ToString(Enum value)
        {
            return value.ToString();
        }
    }
}
