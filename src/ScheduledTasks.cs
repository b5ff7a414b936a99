/*
 * A static class with no declared members and no state.
 */
using Microsoft.Win32;
using System.IO.Compression;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;

internal static class ScheduledTasks
{
}
