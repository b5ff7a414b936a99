/// <summary>
/// Contract that maps a long identifier to a CommandMessage.
/// </summary>
internal interface ILookupResolver
{
    CommandMessage Resolve(long id);
}
