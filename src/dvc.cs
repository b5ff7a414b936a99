public class dvc
{
}
