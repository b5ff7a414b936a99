public class LayoutStyle
{
}
