/*
 * Holds one reference, either as a nullable id or as a T value; both have private setters.
 */
namespace IGDB {
    public class IdentityOrValue<T> where T : class {
        private long? id;
        private T value;

        public long? Id { get { return id; } private set { id = value; } }

        public T Value { get { return value; } private set { this.value = value; } }
    }
}
