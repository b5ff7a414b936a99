public class avv
{
}
