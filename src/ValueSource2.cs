public class ValueSource2
{
}
