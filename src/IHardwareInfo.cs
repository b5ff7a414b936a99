/*
 * Contract for asking whether something is supported and for core and thread counts.
 */
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime;

internal interface IHardwareInfo
{
    bool IsSupported();
    int GetCoreCount();
    int GetThreadCount();
}
