public class SerializerException
{
}
