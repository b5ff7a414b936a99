public class FormDescriptor
{
}
