/*
 * Sixteen scan categories with implicit values from 0 to 15. Windows is 0 and therefore the
 * default value.
 */
using System;
using System.CodeDom.Compiler;

namespace App.Views
{
  internal enum ScanCategory
  {
    Windows,
    WindowsUpdates,
    Hardware,
    Drivers,
    Monitors,
    InstalledPrograms,
    RunningProcesses,
    RunningServices,
    Games,
    Autoruns,
    Memory,
    PageFile,
    MyTweaks,
    BiosSettings,
    BackgroundActivity,
    DeviceManagerMsi
  }
}
