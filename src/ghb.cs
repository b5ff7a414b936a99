public class ghb
{
}
