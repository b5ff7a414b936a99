public class WorkerSession
{
}
