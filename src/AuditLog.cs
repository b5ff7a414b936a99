public class AuditLog
{
}
