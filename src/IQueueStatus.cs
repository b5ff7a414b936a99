#nullable disable
internal interface IQueueStatus
{
  bool IsBusy();

  int GetPendingCount();

  int GetCapacity();
}
