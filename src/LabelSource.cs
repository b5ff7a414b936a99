public enum LabelSource
{
}
