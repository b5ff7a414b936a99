public class ProfileItemContext
{
}
