/*
 * One node in a condition tree. Op names the operation, the question ids, Value and Values are its
 * operands, and Children holds the nested nodes.
 */
using System.Collections.Generic;

public sealed class ConditionNode
{
    /// <summary>
    /// Mandatory is a single shared instance whose Op is "mandatory" and whose other members are
    /// null. All its setters are public, so a change made through this field is seen by every user
    /// of it.
    /// </summary>
    public static readonly ConditionNode Mandatory = new ConditionNode { Op = "mandatory" };

    private string _op;
    private string _questionId;
    private string _otherQuestionId;
    private ParsedValue _value;
    private List<ParsedValue> _values;
    private List<ConditionNode> _children;

    public string Op { get => _op; set => _op = value; }

    public string QuestionId { get => _questionId; set => _questionId = value; }

    public string OtherQuestionId { get => _otherQuestionId; set => _otherQuestionId = value; }

    public ParsedValue Value { get => _value; set => _value = value; }

    public List<ParsedValue> Values { get => _values; set => _values = value; }

    public List<ConditionNode> Children { get => _children; set => _children = value; }
}
