public class air
{
}
