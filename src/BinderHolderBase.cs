public class BinderHolderBase
{
}
