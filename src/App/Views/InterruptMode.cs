/*
 * Description attributes carry the display text, so MsiX shows as "MSI-X". MsiX is value 0 and the
 * default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Management.Automation;
using System.Security.Principal;

namespace App.Views
{
  public enum InterruptMode
  {
    [System.ComponentModel.Description("MSI-X")]
    MsiX,
    [System.ComponentModel.Description("MSI")]
    Msi,
    [System.ComponentModel.Description("Legacy")]
    Legacy
  }
}
