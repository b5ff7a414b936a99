/*
 * Describes one item-picking step: an input and an output item collection, an optional string
 * transform and a payload factory, with nullable target metadata like that of the hardware-target
 * attribute.
 */
using System;



internal sealed class ProcessingStep : ItemPicker
{
    private HardwareKind targetKind;

    private TargetCategory? categoryValue;

    private SeverityLevel? severityValue;

    private EntrySource? scopeValue;

    private readonly NamedItemCollection input;

    private LogWriter logWriter;

    private PairProducer pairProducer;

    private Func<string?, string>? transform;

    internal bool isEnabled;

    private bool? enabledOverride;

    private ObjectFactory<object>? payload;

    private ObjectFactory<object>? internalPayload;

    private NamedItemCollection output;

    private Type resultType;

    public NamedItemCollection Input
    {
        get
        {
            return input;
        }
    }

    public NamedItemCollection Output
    {
        get
        {
            return output;
        }
    }

    public ObjectFactory<object>? Payload
    {
        get
        {
            return payload;
        }

        set
        {
            // Setting the public Payload also overwrites InternalPayload, so the two match until
            // internal code sets InternalPayload on its own.
            payload = value;
            internalPayload = value;
        }
    }

    /// <summary>
    /// Internal code can replace this without touching Payload, after which the two read
    /// differently.
    /// </summary>
    internal ObjectFactory<object>? InternalPayload
    {
        get
        {
            return internalPayload;
        }

        set
        {
            internalPayload = value;
        }
    }

    /// <summary>
    /// Takes a string that may be null and returns a string; null here means no transform is set.
    /// </summary>
    public Func<string?, string>? Transform
    {
        get
        {
            return transform;
        }

        set
        {
            transform = value;
        }
    }
}
