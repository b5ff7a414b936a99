/*
 * Declares the app's WPF pages, user controls and enums. Most pages build their elements and then
 * set a new view model as their DataContext. OptimizationPage loads the tweak rows and checks
 * those whose category the profile wizard chose. It groups them by GroupKey for the sections and
 * passes the checked ones to SettingsViewModel.SwitchAsync to apply or restore them. Many control
 * classes only hold references to their named elements for code to reach.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Views
{
	public sealed partial class DebloatPage : Page
	{
		/// <summary>
		/// Each new page gets its own view model, so no state carries over between instances of the
		/// page.
		/// </summary>
		public DebloatPage()
		{
			InitializeComponent();
			DataContext = new DebloatViewModel();
		}
	}
	public sealed partial class CleanupPage : Page
	{
		public CleanupPage()
		{
			InitializeComponent();
			DataContext = new CleanUpViewModel();
		}
	}
	/// <summary>
	/// Values start at 0 in declaration order, so File is the default value.
	/// </summary>
	public enum TweakEntry
	{
		File,
		Registry,
		Task,
		Service
	}
	public sealed class CheckItemControl : UserControl
	{
		internal CheckBox itemCheckBox;

		internal TextBlock itemText;
	}
	public sealed class ValueCounterControl : UserControl
	{
		internal TextBlock titleText;

		internal TextBlock valueText;

		internal TextBlock unitText;
	}
	/// <summary>
	/// Byte-backed, so its values run from 0 in declaration order; inserting a member shifts the
	/// number of every member after it.
	/// </summary>
	public enum TweakSourceType : byte
	{
		Autoruns,
		Features,
		Json,
		Power,
		Affinity,
		APPX,
		Service,
		DevicesMSI,
		DevicesDisabled,
		DevicesGroupDisabled,
		APPXCustom,
		NetworkAdapter
	}
	public sealed class ThemePreviewHost : UserControl
	{
	}
	public sealed class ThemeEditorHost : UserControl
	{
	}
	public sealed partial class AppInstallPage : Page
	{
		/// <summary>
		/// Kept so the click handler flips the same instance that bindings read through
		/// DataContext.
		/// </summary>
		private AppInstallViewModel viewModel;

		public AppInstallPage()
		{
			InitializeComponent();
			viewModel = new AppInstallViewModel();
			DataContext = viewModel;
			// Loaded can fire each time the page enters the visual tree, so the popular list is
			// requested again on every load.
			Loaded += (_, _) => viewModel.PopularCommand.Execute(null);
		}

		/// <summary>
		/// The install button toggles the view model's install: it starts it, or cancels it.
		/// </summary>
		private void installButton_Click(object sender, RoutedEventArgs e) => viewModel.InstallButtonIsChecked = !viewModel.InstallButtonIsChecked;
	}
	public sealed partial class OptimizationPage : Page
	{
		private bool initialized;

		/// <summary>
		/// The grouped DataContext holds these same objects, so a check set through this list shows
		/// in the sections.
		/// </summary>
		private List<TweakItemViewModel> tweaks;

		/// <summary>
		/// The program's tweaks and the user's own, a section a category, checked as the profile
		/// wizard last chose them.
		/// </summary>
		public OptimizationPage()
		{
			InitializeComponent();
			Refresh(null, null);
		}

		/// <summary>
		/// Reloading replaces the list, so earlier manual checks are lost. With chosen pages {"A"},
		/// every tweak keyed "A" is checked and all others are unchecked. DataContext becomes a
		/// list of groups, each keyed by category.
		/// </summary>
		private void Refresh(object sender, RoutedEventArgs e)
		{
			tweaks = SettingsViewModel.LoadRows();
			string[] pages = ProfileWizardViewModel.ChosenPages();
			tweaks.ForEach(t => t.IsToggleChecked = pages.Contains(t.GroupKey));
			DataContext = tweaks.GroupBy(t => t.GroupKey).ToList();
		}

		/// <summary>
		/// Apply switches the checked tweaks on, Restore switches them back; the summary says what
		/// came of each.
		/// </summary>
		private async void Switch(object sender, RoutedEventArgs e) =>
			summaryText.Text = await SettingsViewModel.SwitchAsync(tweaks.Where(t => t.IsToggleChecked == true), sender == applyButton);

		/// <summary>
		/// The select-all box checks every tweak, a section's box the tweaks of its category.
		/// </summary>
		private void CheckAll(object sender, RoutedEventArgs e)
		{
			CheckBox box = (CheckBox)sender;
			// A section box's DataContext is its group, which enumerates its tweaks, so the cast
			// holds. Because IsChecked is nullable, an indeterminate box copies null, and Switch
			// then skips those tweaks, since it keeps only true.
			foreach (TweakItemViewModel tweak in box == selectAllCheckBox ? tweaks : (IEnumerable<TweakItemViewModel>)box.DataContext)
			{
				tweak.IsToggleChecked = box.IsChecked;
			}
		}

		/// <summary>
		/// The recommended choice: the tweaks that ship with the program.
		/// </summary>
		private void CheckRecommended(object sender, RoutedEventArgs e)
		{
			// Shipped ids are compared as strings against each Identifier; any tweak not among
			// them is unchecked.
			List<string> shipped = TweakDefinition.LoadShipped().Select(t => t.Id.ToString()).ToList();
			tweaks.ForEach(t => t.IsToggleChecked = shipped.Contains(t.Identifier));
		}

		internal RowDefinition actionRow;

		internal Button restoreButton;

		internal Button selectAllButton;

		internal CheckBox showAllCheckBox;

		internal Border noticeBorder;

		internal Button noticeButton;

		internal StackPanel firstSectionPanel;

		internal ItemsControl firstSectionList;

		internal StackPanel secondSectionPanel;

		internal ItemsControl secondSectionList;

		internal StackPanel thirdSectionPanel;

		internal ItemsControl thirdSectionList;

		internal StackPanel fourthSectionPanel;

		internal ItemsControl fourthSectionList;
	}
	public sealed class TweaksPage : Page
	{
		internal RowDefinition actionRow;

		internal Button applyButton;

		internal Button restoreButton;

		internal Button selectAllButton;

		internal Button refreshButton;

		internal CheckBox showAllCheckBox;
	}
	public sealed class CommandsPage : Page
	{
		private ProfileSelectorModel profileSelector;

		private string currentProfileName;

		private List<CommandViewModel> commands;

		private List<CommandGroup> commandGroups;

		private List<CommandCategory> commandCategories;

		private List<CommandPreset> commandPresets;

		/// <summary>
		/// Static, so every CommandsPage instance shares one service.
		/// </summary>
		private static CommandService commandService;

		internal RadioButton defaultRadioButton;

		internal Grid commandsGrid;

		internal ItemsControl commandList;

		internal Grid editorGrid;

		internal Button runButton;

		internal TextBox commandTextBox;
	}
	public sealed class ThemeOverlayHost : UserControl
	{
	}
	/// <summary>
	/// Kinds of token met while reading JSON; None, at 0, is the default before any token is read.
	/// </summary>
	internal enum JsonTokenKind
	{
		None,
		Object,
		Array,
		Constructor,
		Property,
		Comment,
		Integer,
		Float,
		String,
		Boolean,
		Null,
		Undefined,
		Date,
		Raw,
		Bytes,
		Guid,
		Uri,
		TimeSpan
	}
	public sealed partial class GlowBorder : Border
	{
		internal GlowBorder root;

		internal RadialGradientBrush glowBrush;

		internal GradientStop innerStop;

		internal GradientStop outerStop;
	}
	public sealed class StyledListView : ListView
	{
	}
	public sealed class InfoPanelControl : UserControl
	{
	}
	public sealed class EntryEditorControl : UserControl
	{
		internal TextBox nameTextBox;

		internal TextBox pathTextBox;

		internal TextBox valueTextBox;

		internal ComboBox typeComboBox;
	}
	public sealed class StatusCard : UserControl
	{
		internal TextBlock titleText;

		internal TextBlock statusText;

		internal Ellipse statusIndicator;

		internal ShadowedPanel cardPanel;
	}
	public sealed class AnimatedGradientControl : UserControl
	{
		private bool isAnimating;

		internal GradientStop animatedStop;
	}
	public sealed class WelcomePage : Page
	{
		internal Grid contentGrid;

		internal Button continueButton;
	}
	/// <summary>
	/// None is 0, so a default-valued rule does nothing.
	/// </summary>
	internal enum ProcessRuleAction
	{
		None,
		RestoreDefaults,
		StartProcess,
		CloseProcess,
		ChangePriorityAndAffinity,
		EfficiencyMode,
		SuspendProcess,
		ResumeProcess
	}
	internal static class MouseWheelScrollBehavior
	{
		public static readonly DependencyProperty IsEnabledProperty;
	}
}
