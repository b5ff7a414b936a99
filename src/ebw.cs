public class ebw
{
}
