internal sealed class StyledText
{
    private byte _type;
    private string _name;
    private string _style;
    private string _content;

    public byte Type
    {
        get => _type;
        set => _type = value;
    }

    public string Name
    {
        get => _name;
        set => _name = value;
    }

    public string Style
    {
        get => _style;
        set => _style = value;
    }

    public string Content
    {
        get => _content;
        set => _content = value;
    }
}
