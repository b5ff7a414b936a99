/*
 * Token with a settable nullable start and a private length and end.
 */
using static System.Net.Mime.MediaTypeNames;

internal sealed class StartRange : Token
{
    private int? _length;
    private int? _end;
    public int? Start { get; set; }
}
