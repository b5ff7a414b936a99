internal sealed class BufferLayout
{
    private readonly hdr source;
    private readonly int offset1;
    private readonly int offset2;
    private readonly int offset3;
    private readonly int offset4;
    private readonly int offset5;
    private readonly int offset6;
    private readonly int offset7;
    private readonly int offset8;
    private readonly int? optionalOffset1;
    private readonly int? optionalOffset2;
    private readonly int length;
    private readonly bool isValid;
}
