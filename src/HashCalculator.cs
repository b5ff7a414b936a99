/// <summary>
/// Keeps the last hash string in one static field shared by every instance.
/// </summary>
internal sealed class HashCalculator
{
    private static string lastHash;
}
