/*
 * Declares a sealed FilteredCollection deriving from CacheHolder and adding no members of its own,
 * so any behavior comes from the base class.
 */
using System.IO.Compression;
using System.Management;
using System.Net.Http;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

internal sealed class FilteredCollection : CacheHolder
{
}
