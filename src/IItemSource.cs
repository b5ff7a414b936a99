using System.Collections.Generic;

internal interface IItemSource
{
    IEnumerable<InfoCardItem> EnumerateItems(ReportSummary summary);
}
