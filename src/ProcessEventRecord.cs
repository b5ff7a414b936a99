public class ProcessEventRecord
{
}
