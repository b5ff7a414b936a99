public class dnq
{
}
