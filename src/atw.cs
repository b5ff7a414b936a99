public class atw
{
}
