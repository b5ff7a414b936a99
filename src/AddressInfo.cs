public class AddressInfo
{
}
