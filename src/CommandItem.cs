/*
 * Defines a bindable launcher entry with a name, a description, an icon and a flag for showing the
 * description. Each setter goes through ObservableModel.SetValue with the property's name.
 * RunCommand is built on first use; it joins Cmd and CmdAdd with a newline and hands the result to
 * Util.StartCmd.
 */
using System;
using Material.Icons;

internal sealed class CommandItem : ObservableModel
{
    private string _Name = "Example";
    private string _Description = "Example description.";
    private MaterialIconKind _Icon;
    private bool _ShowDescription;
    /// <summary>
    /// Both command strings start empty. A fresh item therefore passes just a newline to
    /// Util.StartCmd.
    /// </summary>
    private string _Cmd = "";
    private string _CmdAdd = "";
    private RelayCommand _RunCommand;

    public string Name { get => this._Name; set => this.SetValue(value, ref this._Name, nameof(this.Name)); }

    public string Description { get => this._Description; set => this.SetValue(value, ref this._Description, nameof(this.Description)); }

    public MaterialIconKind Icon { get => this._Icon; set => this.SetValue(value, ref this._Icon, nameof(this.Icon)); }

    public bool ShowDescription { get => this._ShowDescription; set => this.SetValue(value, ref this._ShowDescription, nameof(this.ShowDescription)); }

    public string Cmd { get => this._Cmd; set => this.SetValue(value, ref this._Cmd, nameof(this.Cmd)); }

    public string CmdAdd { get => this._CmdAdd; set => this.SetValue(value, ref this._CmdAdd, nameof(this.CmdAdd)); }

    /// <summary>
    /// JsonIgnore leaves the command out when Json.NET serializes the item. The lambda reads Cmd
    /// and CmdAdd each time it runs, so later edits take effect; for example, Cmd "a" and CmdAdd
    /// "b" give "a", a newline, then "b".
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public RelayCommand RunCommand => this._RunCommand ??= new RelayCommand((p) => Util.StartCmd(this.Cmd + Environment.NewLine + this.CmdAdd));
}
