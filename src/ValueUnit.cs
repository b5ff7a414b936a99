public class ValueUnit
{
}
