public class ayx
{
}
