public class CreationHandling
{
}
