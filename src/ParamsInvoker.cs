/// <summary>
/// Delegate that takes any number of object arguments and returns an object.
/// </summary>
internal delegate object ParamsInvoker<T>(params object[] args);
