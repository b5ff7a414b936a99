/// <summary>
/// Delegate that takes any number of arguments as an object array and returns an object; T0 does
/// not appear in the signature.
/// </summary>
internal delegate object DynamicInvoker<T0>(params object[] args);
