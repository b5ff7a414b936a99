public class ProductAvailability
{
}
