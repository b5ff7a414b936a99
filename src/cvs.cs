public class cvs
{
}
