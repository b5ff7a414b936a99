public class ContractBase
{
}
