public class eyk
{
}
