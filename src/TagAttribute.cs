/*
 * Defines an attribute that can be applied any number of times to any target, and is not
 * inherited. Category and Label are read-only and default to empty strings. Scope, Source, Target
 * and Notes are optional named settings that stay null unless set.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
internal sealed class TagAttribute : Attribute
{
    private readonly string category = "";
    private readonly string label = "";
    private string? scope;
    private string? source;
    private string? target;
    private string? notes;

    public string Category => this.category;

    public string Label => this.label;

    public string? Scope { get => this.scope; set => this.scope = value; }

    public string? Source { get => this.source; set => this.source = value; }

    public string? Target { get => this.target; set => this.target = value; }

    public string? Notes { get => this.notes; set => this.notes = value; }
}
