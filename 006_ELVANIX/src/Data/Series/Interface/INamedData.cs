/*
 * Gives data a name that can be read and set.
 */
using System;

namespace ELVANIX.Data.Series.Interface
{
    public interface INamedData
    {
        String Name { get; set; }
    }
}
