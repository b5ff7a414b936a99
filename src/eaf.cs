public class eaf
{
}
