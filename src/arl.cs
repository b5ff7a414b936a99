public class arl
{
}
