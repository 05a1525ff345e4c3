/*
 * Argument guards used by the sets: ForNull rejects a null reference, and ForNullOrDupItem also
 * rejects null or repeated array entries, all with argument exceptions.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    class Throw
    {
        public static void ForNull(object obj)
        {
            if (obj == null) throw new ArgumentNullException();
        }

        public static void ForNullOrDupItem(object[] items)
        {
            ForNull(items);

            // Each entry is searched for by Equals in the rest of the array, so {a, b, a} fails at
            // i = 0.
            for (int i = 0; i < items.Length; i++)
                if (items[i] == null || Array.IndexOf(items, items[i], i + 1) >= 0)
                    throw new ArgumentException();
        }
    }
}
