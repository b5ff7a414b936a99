/*
 * Declares a hardware monitor whose state is all static, with nested types for a visitor, sensor
 * ranges and cached key/value entries. It also declares a clock-offset holder that formats offsets
 * for display and a plain key/value item.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Every field below is static, so all code in the process shares one Computer, one poll task, one
/// error count and one set of caches.
/// </summary>
internal sealed class HardwareMonitor
{
	public delegate void MonitorUpdateCallback();

	public sealed class HardwareVisitor : LibreHardwareMonitor.Hardware.IVisitor
	{
		private readonly TuningScope scope;
	}

	private sealed class SensorRange
	{
		/// <summary>
		/// Each bound and threshold is nullable, so any of them can be missing independently of the
		/// others.
		/// </summary>
		private readonly float? min;

		private readonly float? max;

		private readonly float? lowThreshold;

		private readonly float? highThreshold;

		private readonly IReadOnlyList<DeviceDescriptor3> parameters;
	}

	private sealed class CachedEntry
	{
		private readonly string key;

		private readonly string value;
	}

	private static MonitorUpdateCallback updated;

	/// <summary>
	/// This field is public and writable, so outside code can read or change it directly; the same
	/// holds for IsEnabled.
	/// </summary>
	public static bool IsInitialized;

	private static readonly object syncRoot;

	private static readonly Dictionary<string, CachedEntry> cachedEntries;

	private static readonly Dictionary<string, SensorRange> sensorRanges;

	private static readonly CachedEntry emptyEntry;

	private static readonly SensorRange emptyRange;

	private static CancellationTokenSource pollCancellation;

	private static Task pollTask;

	private static bool pollingStarted;

	private static bool pollingStopped;

	private static int pollCount;

	private static int errorCount;

	private static SensorInfo2[] sensors;

	private static readonly SensorCollection sensorCollection;

	private static long lastUpdateTicks;

	private static ProfileData profile;

	public static bool IsEnabled;

	private static bool isOpening;

	private static LibreHardwareMonitor.Hardware.Computer computer;

	private static bool isComputerOpen;

	private static object computerLock;
}
internal static class TimeoutHelper
{
}
public sealed class ClockOffsets
{
	private int coreClockOffset;

	private int memoryClockOffset;

	private int voltageOffset;

	private int powerLimit;

	private int temperatureLimit;

	private int fanSpeed;

	private int boostClock;

	/// <summary>
	/// Zero becomes "Auto". Otherwise the "+0;-0" format always shows a sign, so 150 gives "+150
	/// MHz" and -50 gives "-50 MHz".
	/// </summary>
	public string FormatOffset(int offset) => offset == 0 ? "Auto" : offset.ToString("+0;-0") + " MHz";
}
internal sealed class KeyValueItem
{
	private readonly string key;

	private readonly string value;
}
