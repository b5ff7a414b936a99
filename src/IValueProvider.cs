/*
 * A releasable status source whose GetStatus returns a value typed as T.
 */
using System.Runtime.CompilerServices;

#nullable disable
internal interface IValueProvider<T> : IStatusSource, IReleasable
{
  [SpecialName]
  T GetStatus();
}
