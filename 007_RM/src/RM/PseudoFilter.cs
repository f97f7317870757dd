// Stand-in for the FM_BG and FM_UG driver checks of the webcam photo: the drivers are not looked for here, and each check reports none missing.
namespace RM.PARSER
{
    public static class IPseudoFilter
    {
        /// <summary>True when the FM_BG driver is missing.</summary>
        public static bool CheckFM_BG()
        {
            return false;
        }

        /// <summary>True when the FM_UG driver is missing.</summary>
        public static bool CheckFM_UG()
        {
            return false;
        }
    }
}
