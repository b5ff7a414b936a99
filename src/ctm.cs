public class ctm
{
}
