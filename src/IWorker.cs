public interface IWorker
{
}
