public class bui
{
}
