using System.Collections.Generic;

#nullable disable
public static class ValueCache<T> where T : struct
{
    private static readonly Dictionary<string, T> _values;
}
