public class IdentityRecord
{
}
