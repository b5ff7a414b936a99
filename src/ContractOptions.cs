public class ContractOptions
{
}
