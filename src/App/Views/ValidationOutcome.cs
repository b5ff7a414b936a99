/*
 * Three outcomes. Passed is 0 and therefore the default value.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace App.Views
{
  internal enum ValidationOutcome
  {
    Passed,
    Partial,
    Rejected
  }
}
