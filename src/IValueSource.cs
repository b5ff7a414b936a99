/// <summary>
/// Refreshable sensor reader whose typed ReadValue hides the untyped one.
/// </summary>
internal interface IValueSource<T> : ISensorReader, IRefreshable
{
    new T ReadValue();
}
