public class nc
{
}
