/*
 * Adds a ForEach extension that runs the action on each item, in the sequence's own order.
 */
using System;
using System.Collections.Generic;

namespace Acme.Common.Containers
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            // An exception from the action ends the loop, and later items are not visited.
            foreach (T item in items)
                action(item);
        }
    }
}
