internal enum SerializationMode
{
    WhenWritingDefault,
}
