namespace GARMEREL.Properties
{
    /// <summary>
    /// The strings of the GARMEREL pages, read from the manager's string table.
    /// </summary>
    public static class Resources
    {
        public static string TXT_TRAININGS_CANNOTDELETE { get { return RM.Properties.Resources.GetString("TXT_TRAININGS_CANNOTDELETE"); } }
    }
}
