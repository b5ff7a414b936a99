public class DisplayInfo3
{
}
