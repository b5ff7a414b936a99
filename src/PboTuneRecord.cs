public class PboTuneRecord
{
}
