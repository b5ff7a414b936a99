/*
 * Holds bindable document state: a file path that only this class can set, and an encoding that
 * defaults to UTF-8. Both notify through SetValue. Entries is a public list field.
 */
using System.Collections.Generic;
using System.Text;

public sealed class TextDocument : ObservableModel
{
    public List<NameValuePair2> entries;
    private string _FilePath;
    private Encoding _Encoding = Encoding.UTF8;

    public string FilePath { get => this._FilePath; private set => this.SetValue(value, ref this._FilePath, nameof(this.FilePath)); }

    public Encoding Encoding { get => this._Encoding; set => this.SetValue(value, ref this._Encoding, nameof(this.Encoding)); }
}
