internal enum PrivacyFormat
{
    Include,
}
