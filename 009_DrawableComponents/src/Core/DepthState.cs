namespace Core
{
    internal static class DepthState
    {
        /// <summary>
        /// The device stand-in has no depth buffer, so there is no depth test to switch.
        /// </summary>
        public static void SetDepthEnabled(bool enabled)
        {
        }
    }
}
