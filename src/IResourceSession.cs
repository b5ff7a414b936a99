using System;

#nullable disable
public interface IResourceSession : IDisposable
{
  ILogSink GetLogSink();

  void SetLogSink(ILogSink sink);

  bool IsActive();

  int GetCount();

  bool TryReserve(int count);

  bool TryGetResult(out OperationResult result);

  bool TrySetResult(OperationResult result);

  void Reset();
}
