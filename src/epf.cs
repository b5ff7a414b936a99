public class epf
{
}
