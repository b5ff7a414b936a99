public class cdg
{
}
