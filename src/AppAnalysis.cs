/*
 * Keeps per-app setting policies, keyed first by settings type and then by a string key, with each
 * entry recording whether that setting requires Pro. It holds a static instance slot guarded by a
 * static lock object, exposes a public Gate object to lock on, and declares callbacks for policy
 * changes, resets and completion.
 */
using System;

using System.Collections.Generic;

using System.IO;

using IOPath = System.IO.Path;



public sealed class AppAnalysis : AnalysisStoreBase
{
    private static readonly object sync = new object();

    private static AppAnalysis? instance;

    private readonly Dictionary<Type, Dictionary<string, AffinityEntry>> policies = new Dictionary<Type, Dictionary<string, AffinityEntry>>();

    public readonly object Gate = new object();

    /// <summary>
    /// Resolved once, at type initialization, from the current working directory, so the file's
    /// location depends on where the process was started.
    /// </summary>
    private static readonly string settingsPath = IOPath.Combine(Directory.GetCurrentDirectory(), "advanced.json");

    private PolicyChangedHandler policyChanged;

    private CompletedHandler completed;

    private ResetHandler reset;

    private object state;

    public struct AffinityEntry
    {
        private IMessageChannel? channel;

        private object? tag;

        private bool requiresPro;

        private bool isOverridden;

        public bool RequiresPro
        {
            readonly get
            {
                // Reads false whenever the entry is overridden: requiresPro true with isOverridden
                // true gives false.
                return requiresPro & !isOverridden;
            }

            set
            {
                // Assigning clears the override and the channel, so the getter then reports
                // exactly the new value.
                isOverridden = false;
                channel = null;
                requiresPro = value;
            }
        }
    }

    public delegate void PolicyChangedHandler(Type settingsType, string key, bool requiresPro);

    public delegate void ResetHandler();

    public delegate void CompletedHandler();
}
