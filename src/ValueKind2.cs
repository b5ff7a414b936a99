public class ValueKind2
{
}
