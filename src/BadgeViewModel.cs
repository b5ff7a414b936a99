public class BadgeViewModel
{
}
