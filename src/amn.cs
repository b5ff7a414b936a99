public class amn
{
}
