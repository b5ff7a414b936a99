using System.Collections.Generic;

internal sealed partial class Tokenizer
{
    private static readonly char[] _separators;

    private readonly string _text;

    private readonly List<Token> _tokens;

    private int _position;
}
