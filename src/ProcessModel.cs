public class ProcessModel
{
}
