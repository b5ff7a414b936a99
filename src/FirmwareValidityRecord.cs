public class FirmwareValidityRecord
{
}
