/// <summary>
/// Wraps a single diagnostic check definition in a readonly field.
/// </summary>
internal sealed class HelpArticle
{
	private readonly DiagnosticCheckDefinition _definition;
}
