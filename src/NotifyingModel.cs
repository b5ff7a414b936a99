public abstract class NotifyingModel : System.ComponentModel.INotifyPropertyChanged
{
    private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
    private readonly System.Threading.SynchronizationContext syncContext = System.Threading.SynchronizationContext.Current;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
        add => propertyChanged += value;
        remove => propertyChanged -= value;
    }

    protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        System.ComponentModel.PropertyChangedEventArgs args = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
        if (syncContext == null || syncContext == System.Threading.SynchronizationContext.Current)
        {
            propertyChanged?.Invoke(this, args);
            return;
        }
        syncContext.Post(_ => propertyChanged?.Invoke(this, args), null);
    }

    protected bool Set<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) => Set(ref field, value, propertyName);
}
