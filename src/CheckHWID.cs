/*
 * Holds two data shapes: ErrorResponse, which carries an error's code and message under the
 * serialized names "code" and "message", and CustomValueItem, which carries a single settable
 * value.
 */
using System.Management;
using System.Management.Automation;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows;
using Microsoft.Win32;

public sealed class CustomValueItem
{
    private string customValue;
    private string value;

    public string CustomValue
    {
        get;
        set;
    }
}

internal sealed class ErrorResponse : ResponseBase
{
    private int code;
    private string message;

    [SerializedName("code")]
    public int Code
    {
        get;
        set;
    }

    [SerializedName("message")]
    public string Message
    {
        get;
        set;
    }
}
