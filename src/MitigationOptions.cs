/// <summary>
/// Twelve independent mitigation switches, each a bool that is false until set. Each property only
/// reads and writes its own field, so setting or clearing one switch never sets or clears another.
/// </summary>
public sealed class MitigationOptions : NotifyingModel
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

    /// <summary>
    /// DepAtlThunkDisable is stored apart from DepEnable and keeps its value when DepEnable is
    /// false.
    /// </summary>
    public bool DepEnable { get => depEnable; set => depEnable = value; }
    public bool DepAtlThunkDisable { get => depAtlThunkDisable; set => depAtlThunkDisable = value; }
    public bool SehopEnable { get => sehopEnable; set => sehopEnable = value; }

    public bool ForceRelocateImages { get => forceRelocateImages; set => forceRelocateImages = value; }
    public bool BottomUpAslr { get => bottomUpAslr; set => bottomUpAslr = value; }

    /// <summary>
    /// HighEntropyAslr and BottomUpAslr are separate fields, and nothing here requires one to be
    /// set before or with the other.
    /// </summary>
    public bool HighEntropyAslr { get => highEntropyAslr; set => highEntropyAslr = value; }
    public bool StrictHandleChecks { get => strictHandleChecks; set => strictHandleChecks = value; }
    public bool DisableWin32k { get => disableWin32k; set => disableWin32k = value; }
    public bool DisableExtensionPoints { get => disableExtensionPoints; set => disableExtensionPoints = value; }
    public bool DisableDynamicCode { get => disableDynamicCode; set => disableDynamicCode = value; }
    public bool ControlFlowGuard { get => controlFlowGuard; set => controlFlowGuard = value; }
    public bool AuditOnly { get => auditOnly; set => auditOnly = value; }
}
