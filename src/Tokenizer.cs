/*
 * Holds input text, a read position, static separator characters and a list of transform steps.
 */
using System.Collections.Generic;

internal sealed partial class Tokenizer
{
    private static readonly char[] separators;
    private readonly string text;
    private readonly List<TransformStepBase> steps;
    private int position;
}
