public class EvidenceSet
{
}
