namespace RM
{
    /// <summary>
    /// The department of the hospital that heads the reports.
    /// </summary>
    public class Department
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string ZIP { get; set; }

        public string City { get; set; }
    }
}
