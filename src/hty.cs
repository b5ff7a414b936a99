public class hty
{
}
