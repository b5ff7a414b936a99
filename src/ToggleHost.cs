/*
 * View model for one on-off switch with a name, a description and an icon. Changing the checked
 * state runs the Checked or Unchecked action, while Checker sets the state and skips both actions.
 */
using System;
using System.Text.Json;
using System.Windows;
using Material.Icons;
using Material.Icons.WPF;

internal sealed class ToggleHost
{
    public sealed class ToggleItemViewModel : NotifyingModel
    {
        private string _name;
        public bool showDescription;
        private bool _isChecked;
        private Action _checked;
        private Action _unchecked;
        private MaterialIconKind _icon = MaterialIconKind.QuestionMarkCircleOutline;

        public string _Name { get => _name; set => Set(ref _name, value); }
        /// <summary>
        /// Writes through _Name, so both names share one field and one setter.
        /// </summary>
        public string Name { get => _name; set => _Name = value; }
        public string Description { get; }
        public bool _IsChecked
        {
            get => _isChecked;
            set
            {
                // Actions run only when the value changes; setting the current value again runs
                // neither.
                if (Set(ref _isChecked, value))
                {
                    if (value)
                        Checked?.Invoke();
                    else
                        Unchecked?.Invoke();
                }
            }
        }
        /// <summary>
        /// Binding to IsChecked goes through _IsChecked, so user clicks run the actions.
        /// </summary>
        public bool IsChecked { get => _isChecked; set => _IsChecked = value; }
        public Action Checked { get => _checked; set => Set(ref _checked, value); }
        public Action Unchecked { get => _unchecked; set => Set(ref _unchecked, value); }
        /// <summary>
        /// Reads the state from the machine, without running an action.
        /// </summary>
        public Func<bool> Checker { set { if (value != null) Set(ref _isChecked, value(), nameof(_IsChecked)); } }
        public MaterialIconKind Icon { get => _icon; set => Set(ref _icon, value); }
    }
}
