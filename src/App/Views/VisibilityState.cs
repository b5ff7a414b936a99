/*
 * Four states numbered from 0 to 3. Visible is the default value.
 */
using System.CodeDom.Compiler;

namespace App.Views
{
  [ReasonLabel(typeof(ReasonSource))]
  internal enum VisibilityState
  {
    Visible,
    UnderReview,
    Hidden,
    Banned
  }
}
