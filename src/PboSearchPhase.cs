public class PboSearchPhase
{
}
