public class StoreOptions
{
}
