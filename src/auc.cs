public class auc
{
}
