public class ModuleHost
{
}
