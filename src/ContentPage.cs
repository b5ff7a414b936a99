public class ContentPage
{
}
