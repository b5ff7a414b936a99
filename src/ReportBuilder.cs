/*
 * A ProcessorBase that keeps a readonly list of unsigned codes.
 */
using System.Collections.Generic;

#nullable disable
public sealed class ReportBuilder : ProcessorBase
{
  private readonly List<uint> codes;
}
