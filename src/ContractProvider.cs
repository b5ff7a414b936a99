public class ContractProvider
{
}
