public class StoreViewModel
{
}
