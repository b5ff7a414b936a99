public class CategoryMapping
{
}
