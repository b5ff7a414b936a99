public class ProductModel
{
}
