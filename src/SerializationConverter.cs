using System.Runtime.Serialization;

[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class SerializationConverter : IFormatterConverter
{
    private readonly SettingsStore store;
    private readonly ValueSlot slot;
    private readonly PropertyMetadata metadata;
}
