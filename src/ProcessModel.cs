public class ProcessModel
{
    public bool IsModified { get; private set; }

    public void MarkModified() => IsModified = true;
}
