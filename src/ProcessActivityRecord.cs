/// <summary>
/// Pairs a process id with its activity, tagged with the serialized names "pid" and "activity".
/// </summary>
sealed class ProcessActivityRecord : ILookupResolver
{
    int processId;
    ButtonConfig activity;

    [SerializedName("pid")]
public int ProcessId { get; set; }

    [SerializedName("activity")]
public ButtonConfig Activity { get; set; }
}
