public class BinderBase
{
}
