/// <summary>
/// Transform step with a mutable Owner comparer field open to the assembly.
/// </summary>
internal sealed class SequenceSource : TransformStepBase
{
    internal ComparerBase Owner;
}
