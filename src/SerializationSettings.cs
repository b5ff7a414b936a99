/*
 * Mutable bag of serializer options. Most options are nullable fields, so null marks an option
 * that was left unset and can be told apart from one set on purpose. Static defaults provide a
 * shared StreamingContext and CultureInfo. Instance members hold the contract list, a service
 * resolver, an equality comparer, a factory for value operations, a log sink and an error handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

public sealed class SerializationSettings {
    /// <summary>
    /// Static and readonly, so every instance shares the same default context and culture.
    /// </summary>
    internal static readonly StreamingContext streamingContext;
    internal static readonly CultureInfo cultureInfo;
    internal ReaderOptions? egbValue;
    internal PathTracker? ebxValue;
    internal CharBuffer? bkuValue;
    internal gpw? gpwValue;
    internal ValueConverter2? eyjValue;
    internal avv? avvValue;
    internal ReaderSettings? bknValue;
    internal CultureInfo currentCulture;
    internal bool? boolValue;
    internal int? intValue;
    internal bool flagValue;
    internal string textValue;
    internal bool otherFlag;
    internal efd? efdValue;
    internal epf? epfValue;
    internal ctm? ctmValue;
    internal EntrySource? axpValue;
    internal anv? anvValue;
    internal bkg? bkgValue;
    internal avq? avqValue;
    internal StreamingContext? streamingContextValue;
    internal gta? gtaValue;
    internal fcy? fcyValue;
    internal dwv? dwvValue;

    private IList<ContractBase> items;
    private IServiceResolver resolver;
    private IEqualityComparer comparer;
    /// <summary>
    /// Stored as a factory rather than an instance, so each call can produce a fresh
    /// IValueOperations.
    /// </summary>
    private Func<IValueOperations> operationsFactory;
    private ILogSink logSink;
    private Newtonsoft.Json.Serialization.ISerializationBinder binder;
    private EventHandler<ValueChangedEventArgs> errorHandler;

    public IList<ContractBase> FpdItems {
        get;
        set;
    }

    /// <summary>
    /// Uses the standard EventHandler shape with ValueChangedEventArgs as the argument type.
    /// </summary>
    public EventHandler<ValueChangedEventArgs> Error {
        get;
        set;
    }

    public string TextValue {
        get;
        set;
    }

    /// <summary>
    /// Per-instance culture, separate from the static default cultureInfo above.
    /// </summary>
    public CultureInfo Culture {
        get;
        set;
    }
}
