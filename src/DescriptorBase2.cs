public class DescriptorBase2
{
}
