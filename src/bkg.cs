public class bkg
{
}
