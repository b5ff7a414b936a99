/*
 * Serializable record holding one read-only path.
 */
using System;

[Serializable]
[Scope(1)]
[Level(0)]
internal sealed class PathEntry : BaseRecord
{
  [Level(2)]
  private readonly string path;

  [Level(2)]
  public string Path { [Scope(2)] get; }
}
