/*
 * Plain data for one jump from a source form to a target form, question or form set, with a
 * prompt, an order and condition ids that default to an empty list.
 */
using System.Collections.Generic;

public sealed class FormJumpRule
{
    public string Key { get; set; }
    public int PackageIndex { get; set; }
    public string FormSetKey { get; set; }
    public string SourceFormKey { get; set; }
    public string Prompt { get; set; }
    public string TargetFormId { get; set; }
    public string TargetQuestionId { get; set; }
    public string TargetFormSetGuid { get; set; }
    public List<string> ConditionIds { get; set; } = new List<string>();
    public int Order { get; set; }
}
