public class hpt
{
}
