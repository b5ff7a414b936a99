public interface IRunWorkflow
{
}
