/*
 * A static class that declares no members, so it holds no state and offers no calls.
 */
using LibreHardwareMonitor.Hardware.CPU;
using LibreHardwareMonitor.PawnIo;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Shapes;
using Path = System.IO.Path;

internal static class SingletonRegistry
{
}
