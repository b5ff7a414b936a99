using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;

#region Interfaces

/// <summary>
/// Pool that hands out and takes back arrays.
/// </summary>
internal interface IArrayPool<T>
{
    T[] Rent(int length);
    void Return(T[] array);
}

/// <summary>
/// Sink for log messages with a minimum trace level.
/// </summary>
public partial interface ILogSink
{
    TraceLevel GetLevel();
    void Log(TraceLevel level, string message, Exception exception);
}

/// <summary>
/// Reads, formats, compares and assigns values on objects.
/// </summary>
public interface IValueOperations
{
    object Resolve(object target, string name);
    string Format(object target, object value);
    bool Matches(object left, object right);
    void Assign(object target, string name, object value);
}

/// <summary>
/// Decides whether an executable passes a filter.
/// </summary>
public interface IPackageFilter
{
    bool Matches(ExecutableInfo2 executable);
}

/// <summary>
/// Installs app packages.
/// </summary>
public interface IPackageInstaller
{
    Task<ErrorReport> InstallAsync(AppXPackage package, IProgress<double> progress, CancellationToken cancellationToken);
    void Start();
    void Stop();
}

#endregion

#region Enums

internal enum PerformanceMode : int
{
    Default = 0,
    Optimal = 1,
    Maximum = 2,
}

internal enum SupportFlags : int
{
    None = 0,
    FullCcdContiguous = 1,
    ApicAndSmuFuse = 2,
}

#endregion

#region Delegates

public delegate void ProgressHandler(object sender, PresenceActivity activity);

public delegate void ResultHandler(object sender, ConfigBase2 e);

#endregion

#region Attributes

[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
internal sealed class PropertyTypeAttribute : Attribute
{
    private readonly Type _type;
}

#endregion

#region Abstract Bases

[Frozen]
internal abstract class SequenceBase<TItem, TKey> : PairProvider where TItem : class, ISequenceItem
{
    public abstract Func<TItem, TKey> CreateSelector();

    public abstract IEqualityComparer<TKey> Comparer { get; }

    [GroupSource]
    public abstract IEnumerable<ItemGroup<TItem, NameHolder>> GetGroups();
}

#endregion
