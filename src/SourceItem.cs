/*
 * Plain record of a named item with a creator and a creation time, a list of CodeSnippet contents
 * and a list of StyledText buttons, all settable.
 */
using System;
using System.Collections.Generic;

internal sealed partial class SourceItem {

    public DateTime DateCreated {
        get;
        set;
    }


    public string Creator {
        get;
        set;
    }

    public List<CodeSnippet> Contents {
        get;
        set;
    }

    public List<StyledText> Buttons {
        get;
        set;
    }
}
