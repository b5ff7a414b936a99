/*
 * Identifies a template by a property key, string parameters and a config node, and compares
 * instances by value.
 */
using System;
using System.Collections.Generic;

#nullable enable
[Flag]
internal sealed class TemplateKey : IEquatable<TemplateKey>
{
  private readonly PropertyKey key;
  private readonly IReadOnlyDictionary<string, string> parameters;
  private readonly ConfigNode node;

    /// <summary>
    /// A null other is unequal; the key and node must match by object.Equals, and the parameter
    /// dictionaries by Fingerprint.SameEntries.
    /// </summary>
    public bool Equals(TemplateKey other) => other != null && object.Equals(this.key, other.key) && Fingerprint.SameEntries(this.parameters, other.parameters) && object.Equals(this.node, other.node);
}
