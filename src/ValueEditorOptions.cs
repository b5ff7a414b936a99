/*
 * Observable options for editing one tweak value. The editorSettings and tweakStep fields tie it
 * to a ValueDescriptor and a TweakStep. Get-only flags report which of the Opt, On, Off, Best and
 * Default choices exist.
 */
using System.Collections.Generic;

internal sealed class ValueEditorOptions : ObservableModel {
    internal ValueDescriptor editorSettings;
    internal TweakStep tweakStep;

    public bool OnEdit {
        get;
    }

    public bool IsReadOnly {
        get;
    }

    public List<string> ValueTypesD {
        get;
    }

    /// <summary>
    /// ValueD is the only property here with a setter, so it is the one value an editor can change
    /// after construction.
    /// </summary>
    public string ValueD {
        get;
        set;
    }

    public string ValueHandlerD {
        get;
    }

    public bool ContainsOpt {
        get;
    }

    public bool ContainsOn {
        get;
    }

    public bool ContainsOff {
        get;
    }

    public bool ContainsBest {
        get;
    }

    public bool ContainsDefault {
        get;
    }
}
