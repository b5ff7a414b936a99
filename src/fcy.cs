public class fcy
{
}
