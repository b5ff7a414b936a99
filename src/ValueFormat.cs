internal enum ValueFormat
{
    Include,
}
