/*
 * Holds process mitigation flags as plain booleans for binding in the view: DEP with ATL thunk
 * emulation, SEHOP, forced image relocation, bottom-up and high-entropy ASLR, strict handle
 * checks, blocking of Win32k, extension points and dynamic code, and Control Flow Guard.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Interop;

public sealed class ProcessMitigationPolicy : ObservableModel
{
    private bool depEnable;
    
    private bool depAtlThunkDisable;
    
    private bool sehopEnable;
    
    private bool forceRelocateImages;
    
    private bool bottomUpAslr;
    
    private bool highEntropyAslr;
    
    private bool strictHandleChecks;
    
    private bool disableWin32k;
    
    private bool disableExtensionPoints;
    
    private bool disableDynamicCode;
    
    private bool controlFlowGuard;
    
    private bool auditOnly;

    public bool DepEnable
    {
        get;
        set;
    }

    public bool DepAtlThunkDisable
    {
        get;
        set;
    }

    public bool SehopEnable
    {
        get;
        set;
    }

    public bool ForceRelocateImages
    {
        get;
        set;
    }

    public bool BottomUpAslr
    {
        get;
        set;
    }

    /// <summary>
    /// On Windows, high-entropy ASLR takes effect together with bottom-up ASLR, but these setters
    /// do not enforce that pairing.
    /// </summary>
    public bool HighEntropyAslr
    {
        get;
        set;
    }

    public bool StrictHandleChecks
    {
        get;
        set;
    }

    public bool DisableWin32k
    {
        get;
        set;
    }

    public bool DisableExtensionPoints
    {
        get;
        set;
    }

    public bool DisableDynamicCode
    {
        get;
        set;
    }

    public bool ControlFlowGuard
    {
        get;
        set;
    }

    /// <summary>
    /// AuditOnly is a separate flag and changes none of the other properties here.
    /// </summary>
    public bool AuditOnly
    {
        get;
        set;
    }
}
