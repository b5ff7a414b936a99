/*
 * An IRecord that accepts records, transforms strings into nullable results, and reports
 * readiness.
 */
#nullable enable
internal interface IRecordFilter : IRecord
{
  void Accept(IRecord record);

  string? Transform(string value);

  bool IsReady();
}
