public class vl
{
}
