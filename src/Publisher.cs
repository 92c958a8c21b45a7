using System;
using System.Collections.Generic;
using System.IO;

namespace App
{
    /// <summary>
    /// Writes named flags to a settings file of "name=value" lines.
    /// </summary>
    internal static class Publisher
    {
        /// <summary>
        /// Sets the flag's line to the value, replacing the line the name already has or adding
        /// one; the file is created when it does not exist.
        /// </summary>
        public static void Write(string settingsFile, string name, bool value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(settingsFile))
            {
                lines.AddRange(File.ReadAllLines(settingsFile));
            }
            string entry = name + "=" + value.ToString();
            int index = lines.FindIndex(line => line.StartsWith(name + "=", StringComparison.Ordinal));
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else
            {
                lines.Add(entry);
            }
            File.WriteAllLines(settingsFile, lines.ToArray());
        }
    }
}
