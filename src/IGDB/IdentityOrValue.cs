/*
 * Carries an optional numeric Id and a T value, both of which can only be set inside the class.
 */
namespace IGDB
{
    public class IdentityOrValue<T> where T : class
    {
        public long? Id { get; private set; }
        public T Value { get; private set; }
    }
}
