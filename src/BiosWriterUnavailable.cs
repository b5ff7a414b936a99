/*
 * Stand-in for the BIOS writer of the Curve Optimizer page on a machine without the firmware
 * write path (the SMU driver and BIOS setup writes are not rebuilt here): it never runs and
 * resolves nothing.
 */
internal sealed class BiosWriterUnavailable : IResolver
{
    public bool CanRun => false;

    public string State => "没有可用的 BIOS 写入路径";

    public ExternalReference ResolveItem(CurrentItem item) => null;

    public ExternalReference ResolveEntry(CurrentItem item) => null;

    public ExternalReference ResolveName(string name) => null;
}
