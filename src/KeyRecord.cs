public class KeyRecord
{
}
