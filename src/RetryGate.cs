/*
 * A sequence interface whose enumerator yields a value source, and a gate that counts attempts.
 */
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using System.Xml.Serialization;

internal interface ISequence<T> : IReportSource
{
    IValueSource<T> GetEnumerator();
}

internal sealed class RetryGate
{
    private int attempts;
}
