/*
 * Keeps a static native-sized integer handle and a static parameterless callback.
 */
#nullable disable
internal sealed class NativeHandleHolder
{
  private static nint handle;
  private static NativeHandleHolder.NativeCallback callback;

  public delegate void NativeCallback();
}
