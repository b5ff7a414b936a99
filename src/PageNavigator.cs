using System;
using System.Collections.Generic;
using System.Windows.Controls;

#nullable disable
internal sealed class PageNavigator : NavigatorBase
{
  private static readonly object _instanceLock;
  private static NavigatorBase _instance;
  private readonly object _pageLock;
  private readonly object _frameLock;
  private readonly List<Page> _pages;
  private readonly List<PageNavigator.FrameEntry> _history;
  private readonly IReadOnlyList<Type> _cachedPageTypes;
  private readonly IReadOnlyList<Type> _excludedPageTypes;
  private Type _currentPageType;
  private Frame _mainFrame;
  private App.Views.PrimaryBackend _primaryBackend;
  private App.Views.SecondaryBackend _secondaryBackend;
  private Frame _navigationFrame;
  private Frame _contentFrame;
  private Frame _overlayFrame;

  private readonly struct FrameEntry
  {
    private readonly Frame _frame;
    private readonly Type _pageType;
  }
}
