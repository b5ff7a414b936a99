public class gpw
{
}
