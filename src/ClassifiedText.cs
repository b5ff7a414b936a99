public class ClassifiedText
{
}
