public class fwc
{
}
