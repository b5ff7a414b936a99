public class gta
{
}
