using System.Collections.Generic;

public interface INodeSequence<T> : IEnumerable<T>
{
}
