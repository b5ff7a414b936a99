public class dtr
{
}
