/*
 * A mode change request that carries the desired mode kind and an integer priority, beside fields
 * for the source, label, settings and set state.
 */
using System.Collections.Generic;
using App.Views;

public sealed class ModeRequest
{
    private ConfigSource source;
    
    private ModeKind mode;
    
    private string label;
    
    private int priority;
    
    private IReadOnlyDictionary<string, string> settings;
    
    private bool isSet;

    public ModeKind DesiredMode
    {
        get;
        set;
    }

    public int DesiredPriority
    {
        get;
        set;
    }
}
