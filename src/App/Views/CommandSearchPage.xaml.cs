/*
 * Builds search rows from the selected profile's command and setting descriptors and rebuilds them
 * whenever the selector model reports any property change. It then filters them by the search box
 * text into the result list. The launch handler passes the selector's steam path and profile to a
 * launcher that every page instance shares.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class CommandSearchPage : Page
    {
        private ProfileSelectorModel _profileSelector;
        private string _query;
        private List<CommandInfo> _commands;
        private List<CommandDescriptor> _descriptors;
        private List<ConsoleVariableInfo> _variables;
        private List<SettingDescriptor> _settings;
        /// <summary>
        /// Static, so it is created by the first page and reused by every later instance.
        /// </summary>
        private static ProcessLauncher _launcher;

        /// <summary>
        /// The selected profile's launch options and the console variables its autoexec sets,
        /// searched by the query; Launch starts the game with the checked options.
        /// </summary>
        public CommandSearchPage()
        {
            InitializeComponent();
            _profileSelector = new ProfileSelectorModel();
            DataContext = _profileSelector;
            // Only the first constructed page creates the launcher; later pages keep the existing
            // one.
            _launcher ??= new ProcessLauncher();
            // Any property change, not only the selected profile, rebuilds both lists and reruns
            // the search.
            _profileSelector.PropertyChanged += (_, _) => Fill();
            SearchButton.Click += (_, _) => Search();
            SearchBox.TextChanged += (_, _) => Search();
            ScopeRadio.Checked += (_, _) => Search();
            ScopeRadio.Unchecked += (_, _) => Search();
            // Runs after the handlers are wired, so both lists are filled before this first
            // search.
            Fill();
        }

        private void Fill()
        {
            GameLaunchProfile profile = _profileSelector.SelectedProfile;
            // A null profile yields empty lists, so the result list ends up empty.
            _descriptors = profile?.CommandDescriptors ?? new List<CommandDescriptor>();
            _commands = _descriptors.Select(descriptor => new CommandInfo(descriptor)).ToList();
            _settings = profile?.SettingDescriptors ?? new List<SettingDescriptor>();
            _variables = _settings.Select(setting => new ConsoleVariableInfo(setting)).ToList();
            Search();
        }

        private void Search()
        {
            _query = SearchBox.Text;
            IEnumerable<object> variables = _variables.Where(variable => variable.Matches(_query));
            // With the scope radio checked, only matching variables are shown; otherwise matching
            // commands come first, then variables. A null IsChecked counts as unchecked. ToList
            // fixes the results now, because the lambdas read the _query field only when they are
            // enumerated.
            ResultList.ItemsSource = ScopeRadio.IsChecked == true ? variables.ToList() : _commands.Where(command => command.Matches(_query)).Concat(variables).ToList();
        }

        private void OnLaunch(object sender, RoutedEventArgs e)
        {
            // With no selected profile, the launch click does nothing.
            if (_profileSelector.SelectedProfile != null)
            {
                _launcher.Launch(_profileSelector.SteamPath, _profileSelector.SelectedProfile);
            }
        }
    }
}
