public class czo
{
}
