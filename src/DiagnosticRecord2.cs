/*
 * Holds one diagnostic entry with a severity, a code and a message, each starting as an empty
 * string.
 */
using System;



public sealed class DiagnosticRecord2
{
    private string severity = string.Empty;

    private string code = string.Empty;

    private string message = string.Empty;

    public string Severity
    {
        get
        {
            // Setters reject null, and getters also map a null field to an empty string, so
            // callers always receive a non-null string.
            return severity ?? "";
        }

        set
        {
            severity = value ?? throw new ArgumentNullException("value");
        }
    }

    public string Code
    {
        get
        {
            return code ?? "";
        }

        set
        {
            code = value ?? throw new ArgumentNullException("value");
        }
    }

    public string Message
    {
        get
        {
            return message ?? "";
        }

        set
        {
            message = value ?? throw new ArgumentNullException("value");
        }
    }
}
