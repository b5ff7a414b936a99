/*
 * Keeps a read-only list of check items, with an all-passed flag that only this class can read.
 */
using System.Collections.Generic;

internal sealed class CheckCollection
{
    private readonly IReadOnlyList<CheckItem> _checks;
    private readonly bool _allPassed;

    public IReadOnlyList<CheckItem> Checks => _checks;
}
