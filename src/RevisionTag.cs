public class RevisionTag
{
}
