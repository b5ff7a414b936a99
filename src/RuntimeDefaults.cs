/*
 * Collects optional runtime settings in one place. Most fields are nullable, so null means no
 * choice was made and a consumer can fall back to its own default. The non-nullable flags
 * IsVerbose and IsStrict start out false. Converters, an error handler, a product name and a
 * culture are exposed as public properties, and everything else stays internal to the assembly.
 */
#nullable enable
using App.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

public sealed class RuntimeDefaults
{
    internal static readonly StreamingContext DefaultContext;
    internal static readonly CultureInfo InvariantCulture;
    internal ReferenceMode? ReferenceHandling;
    internal SortDirection? SortOrder;
    internal ViewStateKind? ViewState;
    internal CreationMode? CreationHandling;
    internal NullMode? NullHandling;
    internal ThemeKind? ThemeChoice;
    internal LayoutStyle? LayoutMode;
    internal CultureInfo? CurrentCulture;
    internal bool? CheckContent;
    internal int? PageIndex;
    internal bool IsVerbose;
    internal string? OutputPath;
    internal bool IsStrict;
    internal PlatformKind? TargetPlatform;
    internal PrivacyFormat? PrivacyFormatting;
    internal DeviceType? DeviceKind;
    internal AccessLevel? ServiceTier;
    internal ParseMode? ParseHandling;
    internal EscapeMode? EscapeHandling;
    internal ValueMode? ValueHandling;
    internal StreamingContext? StreamContext;
    internal ReadOption? ReadMode;
    internal ValueKind? WriteMode;
    internal TimeUnitKind? TimeScale;
    private IList<JsonConverterBase> items;
    private ITypeResolver? typeResolver;
    private IEqualityComparer? equalityComparer;
    private Func<IObjectAccessor>? accessorFactory;
    private FileLocation? location;
    private ITypeBinder? typeBinder;
    private EventHandler<ValueChangedEventArgs>? error;

    /// <summary>
    /// The getter returns the stored list itself, so adding a converter through Items changes these
    /// settings directly.
    /// </summary>
    public IList<JsonConverterBase> Items
    {
        get => items;
        set => items = value;
    }

    /// <summary>
    /// Setting Error replaces the stored delegate, so handlers must be combined before assigning if
    /// several should run.
    /// </summary>
    public EventHandler<ValueChangedEventArgs>? Error
    {
        get => error;
        set => error = value;
    }

    public string ProductName { get; set; }

    public CultureInfo Culture { get; set; }
}
