public class AppTheme
{
}
