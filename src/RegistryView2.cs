/*
 * Registry view choices Default, Registry64 and Registry32, implicitly numbered 0, 1 and 2.
 */
#nullable disable
[Flag]
internal enum RegistryView2
{
  Default,
  Registry64,
  Registry32,
}
