/*
 * Contract for browsing a tree of items addressed by CompositeKey. It covers roots, special
 * folders, lookup by path, read and write checks, child enumeration and search, and opening
 * streams.
 */
using System.Collections.Generic;
using System.IO;

internal interface IItemProvider
{
    fuk GetRoot();
    CompositeKey GetSpecialFolder(SpecialFolder folder);
    CompositeKey FindItem(string path);
    bool CanRead(CompositeKey key);
    bool CanWrite(CompositeKey key);
    IEnumerable<CompositeKey> EnumerateChildren(CompositeKey key, string pattern, bool recursive);
    IEnumerable<CompositeKey> SearchChildren(CompositeKey key, string pattern, bool recursive);
    IEnumerable<CompositeKey> ListRoots();
    Stream OpenStream(CompositeKey key);
    IItemProvider WithMappings(IEnumerable<(CompositeKey, CompositeKey)> keyMappings, IEnumerable<(SpecialFolder, CompositeKey)> folderMappings, bool replace);
}
