/*
 * Keeps pending tasks for device info, board profile, device list, node record, version and
 * validation result, plus a source set; RuntimeHolder keeps one process-wide device options value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PreloadedData
{
    private readonly Task<DeviceInfo6> deviceInfoTask;
    private readonly Task<BoardProfile> boardProfileTask;
    private readonly Task<IReadOnlyList<DeviceEntry>> devicesTask;
    private readonly Task<NodeRecord2> nodeTask;
    private readonly Task<VersionInfo> versionTask;
    private readonly Task<ValidationError2> validationTask;
    private readonly SourceSet sources;
}

internal static class RuntimeHolder
{
    private static DeviceOptions options;
}
