/*
 * Static holder of a private string list and a nested settable state class.
 */
using System.Collections.Generic;

public static class SystemHelpers
{
    private static List<string> m_entries;

    public sealed class StateHolder
    {
        private string m_name;

        public string State { get; set; }
    }
}
