public class ProcessorBase
{
}
