/*
 * Holds a set of either numeric ids or full T values; Ids has no setter.
 */
namespace IGDB {
    public class IdentitiesOrValues<T> where T : class {
        private long[] ids;
        private T[] values;

        public long[] Ids { get { return ids; } }

        public T[] Values { get { return values; } private set { values = value; } }
    }
}
