public abstract class ValueHolder<T>
{
}
