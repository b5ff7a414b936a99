internal enum FieldEvidenceSource
{
    Unavailable,
    Readback,
}
