public class gqx
{
}
