public enum SchemaSource
{
}
