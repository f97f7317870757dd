namespace RM
{
    /// <summary>
    /// The sequences a CtrlRMSequence works in.
    /// </summary>
    public static class GlobalConstants
    {
        public const int RmSequenceObserve = 1;
        public const int RmSequencePractitionerPlay = 2;
        public const int RmSequencePreviewGame = 3;
    }

    public static class GlobalClasses
    {
        /// <summary>
        /// Above zero while a selection is made in code rather than by the therapist.
        /// </summary>
        public static int LockSequenceChanged;
    }
}
