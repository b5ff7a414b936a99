public class ll
{
}
