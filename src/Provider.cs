public class Provider
{
}
