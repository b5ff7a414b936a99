internal interface IResolver
{
    ExternalReference ResolveItem(CurrentItem item);
    ExternalReference ResolveEntry(CurrentItem item);
    ExternalReference ResolveName(string name);
    bool CanRun { get; }
    string State { get; }
}
