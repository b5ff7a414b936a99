/*
 * ConfigValue subclass whose Type comes from a readonly kind field. Two static instances, a
 * default and an empty one, are shared by all callers.
 */
using System;

internal sealed class TypeDescriptorItem : ConfigValue
{
    public static readonly ConfigValue DefaultTypeDescriptor;
    public static readonly ConfigValue EmptyTypeDescriptor;
    private readonly App.Views.ConfigValueKind type;

    public override App.Views.ConfigValueKind Type => type;
}
