/// <summary>
/// Frozen context that bundles affinity and core masks with category and device mappings.
/// </summary>
[Frozen]
internal sealed class ServiceContext
{
    AffinityMask affinityMask;
    CoreMask coreMask;
    CategoryMapping categoryMapping;
    DeviceMapping deviceMapping;
}
