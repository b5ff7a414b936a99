/*
 * Component that reports its type as BsonType.Object and nests a per-member mapping record.
 */
#nullable enable

internal sealed partial class ObjectMapper : ComponentBase
{
    public override App.Views.BsonType Type => App.Views.BsonType.Object;

    internal sealed class MappingInfo
    {
        /// <summary>
        /// Name is fixed once constructed; every other field of the record stays mutable.
        /// </summary>
        public readonly string Name;
        public PropertyMetadata? Source;
        public PropertyMetadata? Target;
        public MappingKind? Kind;
        public object? Data;
        public bool IsSet;
    }
}
