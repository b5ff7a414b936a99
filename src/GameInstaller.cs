public class GameInstaller
{
}
