public class StoreAppDetails
{
}
