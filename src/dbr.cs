public class dbr
{
}
