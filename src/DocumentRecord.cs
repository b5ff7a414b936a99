/// <summary>
/// Public class deriving from cdg that holds a name, a count and a text value.
/// </summary>
public class DocumentRecord : cdg
{
    private string name;
    private int count;
    private string text;
}
