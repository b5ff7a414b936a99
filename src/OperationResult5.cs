/*
 * Carries an error text beside a private list of menu items and a message.
 */
using System.Collections.Generic;

public sealed class OperationResult5
{
    private readonly List<MenuItemModel> items;
    private string message;

    public string Error { get; set; }
}
