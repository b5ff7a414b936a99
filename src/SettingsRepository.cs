/*
 * Declares a settings repository whose dictionaries, path, version, hash and dirty flag are not
 * readonly. Next to them sit a lock object, a save semaphore and a timer, along with a static
 * readonly instance of the class itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

internal sealed class SettingsRepository
{
	private static readonly UTF8Encoding encoding;

	private static readonly HashSet<string> protectedKeys;

	private static readonly HashSet<string> ignoredKeys;

	/// <summary>
	/// Two separate sync primitives: a plain object usable with lock, and a SemaphoreSlim, which,
	/// unlike lock, can be awaited with WaitAsync.
	/// </summary>
	private readonly object syncRoot;

	private readonly SemaphoreSlim saveLock;

	private Dictionary<string, SettingEntry> settings;

	private Dictionary<string, SettingEntry> defaultSettings;

	private Dictionary<string, TargetStatusEntry> targetStatuses;

	private Dictionary<string, ContentRevision> revisions;

	private Dictionary<string, string> aliases;

	private string settingsPath;

	private long version;

	private string lastHash;

	private Dictionary<string, string> metadata;

	private List<ModelInfo2> models;

	private bool isDirty;

	private Timer saveTimer;

	/// <summary>
	/// This field is static readonly, so one repository instance is fixed at type initialization
	/// and shared across the process.
	/// </summary>
	private static readonly SettingsRepository instance;

	private Action onChanged;
}
