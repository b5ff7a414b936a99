using System;
using System.Collections.Generic;
using System.Linq;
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

  static PageNavigator() => _instanceLock = new object();

  private PageNavigator()
  {
    _pageLock = new object();
    _frameLock = new object();
    _pages = new List<Page>();
    _history = new List<PageNavigator.FrameEntry>();
    _cachedPageTypes = new[] { typeof(App.Views.LaunchPage) };
  }

  public static PageNavigator Instance
  {
    get
    {
      lock (_instanceLock)
        return (PageNavigator)(_instance ??= new PageNavigator());
    }
  }

  /// <summary>
  /// Takes the window's frame. Its own back button goes back through this navigator, and its
  /// journal keeps only as many back entries as the history holds.
  /// </summary>
  public void SetMainFrame(Frame frame)
  {
    _mainFrame = frame;
    frame.Navigating += (_, e) =>
    {
      if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
      {
        e.Cancel = true;
        GoBack();
      }
    };
    frame.Navigated += (_, _) =>
    {
      while (frame.BackStack != null && frame.BackStack.Cast<object>().Count() > _history.Count)
        frame.RemoveBackEntry();
    };
  }

  public void Navigate(Type pageType)
  {
    lock (_frameLock)
    {
      if (_currentPageType != null)
        _history.Add(new PageNavigator.FrameEntry(_mainFrame, _currentPageType));
      Show(_mainFrame, pageType);
    }
  }

  public void GoBack()
  {
    lock (_frameLock)
    {
      if (_history.Count == 0)
        return;
      PageNavigator.FrameEntry entry = _history[_history.Count - 1];
      _history.RemoveAt(_history.Count - 1);
      Show(entry.Frame, entry.PageType);
    }
  }

  private void Show(Frame frame, Type pageType)
  {
    Page page;
    lock (_pageLock)
    {
      page = _pages.FirstOrDefault(p => p.GetType() == pageType);
      if (page == null)
      {
        page = (Page)Activator.CreateInstance(pageType);
        if (_cachedPageTypes.Contains(pageType))
          _pages.Add(page);
      }
    }
    _currentPageType = pageType;
    frame.Navigate(page);
  }

  private readonly struct FrameEntry
  {
    private readonly Frame _frame;
    private readonly Type _pageType;

    public FrameEntry(Frame frame, Type pageType)
    {
      _frame = frame;
      _pageType = pageType;
    }

    public Frame Frame => _frame;

    public Type PageType => _pageType;
  }
}
