/*
 * Severity choices Ignore, Warn and Error, implicitly numbered 0, 1 and 2.
 */
#nullable disable
[Flag]
internal enum ViolationLevel
{
  Ignore,
  Warn,
  Error,
}
