public class dgi
{
}
