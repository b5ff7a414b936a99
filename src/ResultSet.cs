public class ResultSet
{
}
