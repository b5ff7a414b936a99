public class fvq
{
}
