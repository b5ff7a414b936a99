using System.Collections.Generic;

#nullable disable
internal interface IPathValidator
{
  bool ContainsAll(
    IEnumerable<string> paths);

  void Flush();
}
