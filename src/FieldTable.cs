public class FieldTable
{
}
