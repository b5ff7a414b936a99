using System.Collections.Generic;

public interface ITokenSequence<T> : IEnumerable<T>
{
}
