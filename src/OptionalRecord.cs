public class OptionalRecord
{
}
