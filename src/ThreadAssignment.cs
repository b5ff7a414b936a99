public class ThreadAssignment
{
}
