public class atc
{
}
