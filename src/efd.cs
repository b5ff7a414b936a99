public class efd
{
}
