public class ConsentRecord
{
}
