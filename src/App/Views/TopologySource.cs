/*
 * Five topology sources with explicit values from 0 to 4. CpuidLeaf1F is the default value.
 */
namespace App.Views
{
  internal enum TopologySource
  {
    CpuidLeaf1F = 0,
    CpuidLeaf0B = 1,
    LegacyLeaf1 = 2,
    ProvidedByTest = 3,
    CpuidLeaf8000001E = 4,
  }
}
