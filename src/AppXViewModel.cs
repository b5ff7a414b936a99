public class AppXViewModel
{
}
