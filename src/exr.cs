public class exr
{
}
