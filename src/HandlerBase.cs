public class HandlerBase
{
}
