/*
 * Holds the names of the groups on a group x axis, kept in one list that is never replaced.
 */
#region

using System.Collections.Generic;

#endregion

namespace ELVANIX.Charts.Axis.Data
{
    public class GroupAxisData
    {
        internal GroupAxisData() { }

        internal List<string> Names
        {
            get { return names; }
        }

        private List<string> names = new List<string>();
    }
}
