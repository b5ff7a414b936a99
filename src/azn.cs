public class azn
{
}
