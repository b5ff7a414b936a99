/*
 * Display model of one notification: creation date, name, creator, content and color, plus styled
 * command buttons with a settable visibility; it keeps a content page and block privately.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

internal sealed class NotificationItem : NotifyingModel
{
  private readonly ContentPage page;

  private readonly ContentBlock block;

  public string DateCreated { get; }

  public string Name { get; }

  public string Creator { get; }

  public string Content { get; }

  public SolidColorBrush Color { get; }

  public Visibility ButtonsVisibility { get; set; }

  public List<StyledCommandItem> Buttons { get; }
}
