internal enum MetadataKind
{
    AllowedValues = 0,
    MinMaxStepMetadata = 1,
    UnknownMetadata = 2
}
