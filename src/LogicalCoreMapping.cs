/*
 * Maps one normalized core to its Windows processor group and core index, its optional CCD, CCX
 * and within-CCD position, an SMU core selector with evidence flags, and its logical processors.
 */
using System.Collections.Generic;
internal sealed class LogicalCoreMapping
{
private readonly int normalizedCoreIndex;
private readonly ushort windowsGroup;
/// <summary>
/// A ushort group with a byte index matches the Windows PROCESSOR_NUMBER layout of group and number
/// within the group.
/// </summary>
private readonly byte windowsCoreIndex;
private readonly int? ccdIndex;
private readonly int? ccxIndex;
private readonly int? coreIndexWithinCcd;
private readonly int? smuCoreSelector;
private readonly SupportFlags selectorEvidence;
private readonly IReadOnlyList<CoreIdentity> logicalProcessors;
public int NormalizedCoreIndex { get; init; }
public ushort WindowsGroup { get; init; }
public byte WindowsCoreIndex { get; init; }
public int? CcdIndex { get; init; }
public int? CcxIndex { get; init; }
public int? CoreIndexWithinCcd { get; init; }
public int? SmuCoreSelector { get; init; }
public SupportFlags SelectorEvidence { get; init; }
public IReadOnlyList<CoreIdentity> LogicalProcessors { get; init; }
}
