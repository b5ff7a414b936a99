public class ekw
{
}
