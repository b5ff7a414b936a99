/*
 * Three install kinds. Registry is 0 and so is the default value.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace App.Views
{
  internal enum InstallKind
  {
    Registry,
    Uwp,
    Portable
  }
}
