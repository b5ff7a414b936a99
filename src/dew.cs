public class dew
{
}
