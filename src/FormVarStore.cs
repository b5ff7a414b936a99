public class FormVarStore
{
}
