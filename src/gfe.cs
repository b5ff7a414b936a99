public interface gfe
{
}
