public class DataMap
{
}
