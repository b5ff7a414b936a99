using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

public abstract class ObservableModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;
    private readonly SynchronizationContext synchronizationContext = SynchronizationContext.Current;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
        if (synchronizationContext == null || synchronizationContext == SynchronizationContext.Current)
        {
            PropertyChanged?.Invoke(this, args);
            return;
        }
        synchronizationContext.Post(_ => PropertyChanged?.Invoke(this, args), null);
    }

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => OnPropertyChanged(propertyName);

    protected void SetProperty([CallerMemberName] string propertyName = null) => OnPropertyChanged(propertyName);

    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected bool SetProperty<T>(T value, ref T field, [CallerMemberName] string propertyName = null) => SetProperty(ref field, value, propertyName);

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null) => SetProperty(ref field, value, propertyName);

    protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null) => SetProperty(ref field, value, propertyName);

    protected bool SetValue<T>(T value, ref T field, [CallerMemberName] string propertyName = null) => SetProperty(ref field, value, propertyName);
}
