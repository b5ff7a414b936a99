internal sealed partial class ProcessingInstructionNode : XmlObjectWrapper
{
}
