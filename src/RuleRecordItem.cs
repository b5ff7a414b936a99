public class RuleRecordItem
{
}
