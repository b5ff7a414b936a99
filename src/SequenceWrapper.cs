using System.Collections.Generic;

/// <summary>
/// Transform step that keeps a replaceable list of strings in one private field.
/// </summary>
internal sealed class SequenceWrapper : TransformStepBase
{
    private List<string> _lines;
}
