/*
 * Values step by 10 from 10 to 50, so default(SettingsCategory), which is 0, matches no named
 * member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Management.Automation;
using System.Security.Principal;

namespace App.Views
{
  public enum SettingsCategory
  {
    CustomSettings = 10 ,
    DriverSettings = 20 ,
    ConstantSettings = 30,
    ReferenceSettings = 40,
    ScannedSettings = 50,
  }
}
