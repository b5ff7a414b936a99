public class PageButton
{
}
