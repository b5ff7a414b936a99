public class TweakStep
{
}
