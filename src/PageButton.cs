public class PageButton : System.Windows.Style
{
}
