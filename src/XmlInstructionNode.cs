/*
 * A node type that wraps an XML processing instruction, held in a private get-only property.
 */
using System.Xml.Linq;

internal sealed class XmlInstructionNode : XmlNodeBase
{
    private XProcessingInstruction Instruction { get; }
}
