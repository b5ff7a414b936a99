public class ipc
{
}
