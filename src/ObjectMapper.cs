#nullable enable

internal sealed partial class ObjectMapper : ComponentBase
{
    internal sealed class MappingInfo
    {
        public readonly string Name;
        public PropertyMetadata? Source;
        public PropertyMetadata? Target;
        public MappingKind? Kind;
        public object? Data;
        public bool IsSet;
    }
}
