using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// Holds the file-extension table that MciPlayer builds on first use and reads on every
    /// later call.
    /// </summary>
    internal sealed class LookupTable
    {
        internal static Dictionary<string, int> Counts;
    }
}
