/*
 * Four provenance kinds. Declared is 0 and so is the default value.
 */
namespace App.Views
{
  internal enum ProvenanceKind
  {
    Declared,
    AodDescriptor,
    FirmwareDerived,
    Unasserted
  }
}
