/*
 * A path node under a parent, named after its writer, whose value is the text buffered so far with
 * \n line endings.
 */
using System.IO;

#pragma warning disable DYN01

internal sealed class TextRecordWriter : PathBase, IHardwareInfo
{
    private readonly PathBase parent;
    private readonly AsyncJsonWriter writer;
    private readonly StringWriter buffer = new StringWriter { NewLine = "\n" };

    public override string Path => $"{parent.Path}/{writer.Name}";

    public override object Value => buffer.ToString();
}
