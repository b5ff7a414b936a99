public class ProcessDescriptor
{
}
