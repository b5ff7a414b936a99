public interface ISequenceItem
{
}
