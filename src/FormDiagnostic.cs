public class FormDiagnostic
{
}
