public class ry
{
}
