using System;
using System.Collections.Generic;

namespace RM.Common.DotNetCommon.Collections
{
    /// <summary>The columns an UpdateData writes, with their new values.</summary>
    public class UpdatedFields
    {
        internal readonly List<Tuple<string, string, string>> Fields = new List<Tuple<string, string, string>>();

        public void AddField(string table, string column, string value)
        {
            Fields.Add(Tuple.Create(table, column, value));
        }
    }
}
