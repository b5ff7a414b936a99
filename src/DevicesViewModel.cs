public class DevicesViewModel
{
}
