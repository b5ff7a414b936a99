/// <summary>
/// Three storage scopes: local, shared and global.
/// </summary>
internal enum StorageScope
{
    Local,
    Shared,
    Global
}
