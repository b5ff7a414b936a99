public class ValidationRecord3
{
}
