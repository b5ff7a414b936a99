public class RpcEventConverter
{
}
