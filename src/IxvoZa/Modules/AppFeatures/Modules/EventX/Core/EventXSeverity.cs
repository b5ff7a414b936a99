/*
 * Orders event severities from Critical down to Informational.
 */
namespace IxvoZa.Modules.AppFeatures.Modules.EventX.Core;

internal enum EventXSeverity
{
    Critical,
    Attention,
    Informational
}
