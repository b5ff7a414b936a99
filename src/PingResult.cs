/*
 * A plain record of one ping: the measured value as a double, the send and receive times as longs,
 * and whether it succeeded. All four properties can be freely set.
 */
using NetworkInformation = System.Net.NetworkInformation;
using NetworkInterfaceType = System.Net.NetworkInformation.NetworkInterfaceType;
using OperationalStatus = System.Net.NetworkInformation.OperationalStatus;
using NetworkInterface = System.Net.NetworkInformation.NetworkInterface;
using System.Management;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed class PingResult
{
    private double ping;
    private long sendTime;
    private long receiveTime;
    private bool success;

    public double Ping
    {
        get;
        set;
    }

    public long SendTime
    {
        get;
        set;
    }

    public long ReceiveTime
    {
        get;
        set;
    }

    public bool Success
    {
        get;
        set;
    }
}
