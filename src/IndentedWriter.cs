/*
 * Wraps another ModelBase together with writer options and a string buffer, and forwards Process
 * to the wrapped instance.
 */
using System.IO;

internal sealed class IndentedWriter : ModelBase
{
	private readonly ModelBase _inner;

	private readonly WriterOptions _options;

	private readonly StringWriter _buffer;

	public override void Process() => _inner.Process();
}
