public class SchemaValidationArgs
{
}
