using System;

#nullable disable
[Flag]
internal sealed partial class ResourceKey : IEntity, IEquatable<ResourceKey>
{
  private readonly ExePath _exePath;
  private readonly PropertyKey _propertyKey;
}
