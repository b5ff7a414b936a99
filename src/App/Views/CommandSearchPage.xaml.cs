using System.Collections.Generic;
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
        private static ProcessLauncher _launcher;

        public CommandSearchPage()
        {
            InitializeComponent();
            _profileSelector = new ProfileSelectorModel();
            DataContext = _profileSelector;
        }
    }
}
