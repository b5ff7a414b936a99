public class ProfileItemBase
{
}
