/*
 * Declares types for caching, settings hosting, policy values and sensor sources. Most hold only
 * fields. PolicyValueProvider and SensorSourceBase are abstract, so subclasses supply policy
 * values, sensor checks, profile choices and names. CanRestore is the only method with a body
 * here, and it decides from whether a journal is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public sealed class ExpiringCache : IRemoteCatalog
{
	private static readonly TimeSpan cacheLifetime;

	private readonly string endpoint;

	private readonly object syncRoot;

	private IReadOnlyList<BackupRecord> cachedRecords;

	private DateTime cachedAt;
}
internal sealed class SettingsHost
{
	/// <summary>
	/// Created by a static initializer, so every reader of defaultHost gets this one InternCache
	/// instance.
	/// </summary>
	internal static readonly InternCache defaultHost = new InternCache();
}
internal abstract class PolicyValueProvider
{
	private static readonly Guid policyGuid;

	private static readonly OptionalRange valueRange;

	internal abstract string GetPolicyValue(GroupPolicySection section);
}
public delegate void ModuleEventHandler(object sender, ProcessEventRecord e);
internal abstract class SensorSourceBase : ReadingSourceItem
{
	protected abstract bool CanHandleSensor(DeviceInfo6 device);

	protected abstract IReadOnlyList<ProfileChoice> GetProfileChoices();

	public abstract string Name { get; }

	public abstract CommandCall Hardware { get; }

	public abstract CommandCall Sensor { get; }
}
internal sealed class SensorIndexer
{
	private readonly BufferLayout layout;
}
internal enum RefreshMode
{
	/// <summary>
	/// Unknown is the first member, with value 0, so default(RefreshMode) is Unknown.
	/// </summary>
	Unknown,
	Explicit,
	ExternalOrFirmware,
	StageRefreshIfStale
}
internal sealed class CachingSensorSource : IHardwareProbe
{
	private static readonly TimeSpan defaultTimeout;

	private readonly Func<IDocumentStore> storeFactory;

	private readonly IDeviceLink deviceLink;

	private Task refreshTask;

	private bool isRefreshing;

	private readonly TimeSpan timeout;

	private IDocumentStore store;

	private FileJournal journal;

	private string lastMessage;

	/// <summary>
	/// Allows at most one restore when a journal is set and none when it is not. For example, count
	/// 1 gives true with a journal and false without one, and a count of 0 or less always gives
	/// true.
	/// </summary>
	public bool CanRestore(int count) => count <= (this.journal == null ? 0 : 1);
}
