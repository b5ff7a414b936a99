public class cqo
{
}
