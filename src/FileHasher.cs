internal sealed class FileHasher
{
    private static string _lastHash;
}
