public class fuk
{
}
