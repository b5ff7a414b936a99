using System.Collections.Generic;

#nullable disable
internal sealed partial class NodeCollection2 : NodeBase, IRecordFilter, IRecord
{
  private List<IRecord> _children;
}
