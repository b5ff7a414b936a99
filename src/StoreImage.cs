public class StoreImage
{
}
