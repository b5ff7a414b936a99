/*
 * Describes one form question. It carries its package index and form-set and form keys, its type
 * and id, prompt and help, value storage, bounds, options, defaults, condition ids and display
 * order.
 */
using System.Collections.Generic;

public sealed class FormQuestion
{
	public string Key { get; set; }

	public int PackageIndex { get; set; }

	public string FormSetKey { get; set; }

	public string FormKey { get; set; }

	public string QuestionType { get; set; }

	public string QuestionId { get; set; }

	public string Prompt { get; set; }

	public string Help { get; set; }

	public string VarStoreId { get; set; }

	public string VarStoreInfo { get; set; }

	/// <summary>
	/// Null when no bit width is recorded.
	/// </summary>
	public int? WidthBits { get; set; }

	/// <summary>
	/// Min, Max and Step are kept as text, not numbers.
	/// </summary>
	public string Min { get; set; }

	public string Max { get; set; }

	public string Step { get; set; }

	public bool SchemaWritable { get; set; }

	public List<ChoiceOption> Options { get; set; }

	/// <summary>
	/// Each default pairs an optional id with an optional parsed value.
	/// </summary>
	public List<DefaultOption> Defaults { get; set; }

	public List<string> ConditionIds { get; set; }

	/// <summary>
	/// Display order, kept apart from the package index.
	/// </summary>
	public int Order { get; set; }
}
