public class bit
{
}
