using System.Collections.Generic;

internal sealed class SequenceSource2 : TransformStepBase
{
    internal List<int> Indices;
}
