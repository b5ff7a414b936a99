public class DisplayInfo2
{
}
