public class Resolver
{
}
