public class ajq
{
}
