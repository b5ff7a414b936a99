using System;

#nullable disable
[Flag]
internal sealed partial class ResourceKey : IEntity, IEquatable<ResourceKey>
{
  private readonly ExePath _exePath;
  private readonly PropertyKey _propertyKey;

    public bool Equals(ResourceKey other) => other != null && object.Equals(this._exePath, other._exePath) && object.Equals(this._propertyKey, other._propertyKey);
}
