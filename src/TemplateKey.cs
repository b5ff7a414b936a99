using System;
using System.Collections.Generic;

#nullable enable
[Flag]
internal sealed class TemplateKey : IEquatable<TemplateKey>
{
  private readonly PropertyKey key;
  private readonly IReadOnlyDictionary<string, string> parameters;
  private readonly ConfigNode node;
}
