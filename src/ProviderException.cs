using System;

#nullable disable
[Flag]
internal sealed class ProviderException : Exception
{
  private readonly string _details;
  private readonly Exception _cause;
}
