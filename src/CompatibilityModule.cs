/// <summary>
/// JsonOptionsProvider subclass holding a settings store, a value holder and an internally visible
/// base module, flagged with trimming and ahead-of-time compilation warnings.
/// </summary>
[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed class CompatibilityModule : JsonOptionsProvider
{
    private readonly SettingsStore store;

    private readonly ValueHolder4 holder;

    internal readonly JsonOptionsProvider BaseModule;
}
