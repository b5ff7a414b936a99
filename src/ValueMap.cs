/*
 * Two-way map between TFirst and TSecond, kept in paired dictionaries, with messages for duplicate
 * keys on either side.
 */
using System.Collections.Generic;

internal sealed class ValueMap<TFirst, TSecond>
{
    private readonly IDictionary<TFirst, TSecond> forward;

    private readonly IDictionary<TSecond, TFirst> reverse;

    private readonly string duplicateFirstMessage;

    private readonly string duplicateSecondMessage;
}
