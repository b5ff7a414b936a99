/*
 * Pairs an array of numeric IDs with an array of T values; Ids is read-only and Values can only be
 * set inside the class.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace IGDB
{
    public class IdentitiesOrValues<T> where T : class
    {
        public long[] Ids { get; }
        public T[] Values { get; private set; }
    }
}
