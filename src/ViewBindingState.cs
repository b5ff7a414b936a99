/*
 * Holds binding settings: a model format, optional options and access level, two
 * NamedItemCollection handles, two value callbacks, a name formatter, a message callback and a
 * bound type. Only the handles, the value callbacks and the formatter are exposed. PrimaryHandle's
 * field is readonly, so it keeps the collection it was given at construction.
 */
using System;

internal sealed class ViewBindingState : czo
{
    private ModelFormat modelFormat;
    private bdu? primaryOption;
    private bpr? secondaryOption;
    private AccessLevel? accessLevel;
    private readonly NamedItemCollection primaryItems;
    private MessageCallback messageCallback;
    private cvs context;
    private Func<string, string> nameFormatter;
    internal bool isBound;
    private bool? enabledOverride;
    private ParamsCallback<object> primaryValue;
    private ParamsCallback<object> secondaryValue;
    private NamedItemCollection secondaryItems;
    private Type boundType;

    public NamedItemCollection PrimaryHandle => primaryItems;

    public NamedItemCollection SecondaryHandle => secondaryItems;

    public ParamsCallback<object> PrimaryValue
    {
        get => primaryValue;
        set => primaryValue = value;
    }

    /// <summary>
    /// Internal, unlike PrimaryValue, so only this assembly can get or set it.
    /// </summary>
    internal ParamsCallback<object> SecondaryValue
    {
        get => secondaryValue;
        set => secondaryValue = value;
    }

    public Func<string, string> NameFormatter
    {
        get => nameFormatter;
        set => nameFormatter = value;
    }
}
