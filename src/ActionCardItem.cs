using System;
using System.Threading.Tasks;
using Material.Icons;

/// <summary>
/// A card that states an issue or offer and may carry one action: its title, description, icon and
/// action label, the action itself (synchronous or asynchronous, answering whether it succeeded,
/// or null when it cannot tell) and a callback for when the card is shown.
/// </summary>
public class ActionCardItem : ObservableModel
{
    private readonly string title;
    private readonly string description;
    private readonly MaterialIconKind icon;
    private readonly string actionText;
    private readonly Func<bool?> runAction;
    private readonly Func<Task<bool?>> runActionAsync;
    private readonly Action onAppeared;

    public ActionCardItem(string title, string description, MaterialIconKind icon, string actionText, Func<bool?> runAction, Func<Task<bool?>> runActionAsync, Action onAppeared)
    {
        this.title = title;
        this.description = description;
        this.icon = icon;
        this.actionText = actionText;
        this.runAction = runAction;
        this.runActionAsync = runActionAsync;
        this.onAppeared = onAppeared;
    }
}
