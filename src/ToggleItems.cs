/*
 * Defines ToggleItem, a bindable switch entry with a name, icon, check state and actions for
 * checked and unchecked. Its Description reads the public checkedState field, which the write-only
 * Checker property fills in.
 */
using Material.Icons;
using System;

internal sealed class ToggleItems
{
    public sealed class ToggleItem : ObservableModel
    {
        private string name;
        public bool checkedState;
        private bool isChecked;
        private Action checkedAction;
        private Action uncheckedAction;
        private MaterialIconKind icon;

        public string _Name
        {
            get; set;
        }
        public string Name
        {
            get; set;
        }
        /// <summary>
        /// When checkedState is true, this gives lang.Enabled, a newline, then
        /// lang.PressToSwitchSetting; when it is false, lang.Disabled comes first instead.
        /// </summary>
        public string Description => ((checkedState ? lang.Enabled : lang.Disabled)
            + "\n" + lang.PressToSwitchSetting);

        public bool _IsChecked
        {
            get; set;
        }
        public bool IsChecked
        {
            get; set;
        }
        public Action Checked
        {
            get; set;
        }
        public Action Unchecked
        {
            get; set;
        }

        public Func<bool> Checker
        {
            // Calls the function once, at assignment, and keeps the result, so checkedState stays
            // a snapshot until Checker is set again.
            set => checkedState = value();
        }
        public MaterialIconKind Icon
        {
            get; set;
        }
    }
}
