public class alq
{
}
