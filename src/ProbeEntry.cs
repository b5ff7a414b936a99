/*
 * Holds one probe entry as deserialized: an id, name and value, an optional format, a ColorPalette
 * semantic and a dictionary of extra fields.
 */
using System.Collections.Generic;

internal sealed class ProbeEntry {

    [SerializedName( "id" )]
    public string FieldId { get; set; }

    [SerializedName( "name" )]
    public string Name { get; set; }

    [SerializedName( "value" )]
    public string Value { get; set; }

    [SerializedName( "format" , Precision =EntrySource.Ignore )]
    public string FieldFormat { get; set; }

    [SerializedName( "semantic" )]
    public ColorPalette FieldSemantic { get; set; }

    /// <summary>
    /// Keyed by field name. Like FieldFormat, its attribute sets Precision to EntrySource.Ignore.
    /// </summary>
    [SerializedName( "fields" , Precision =EntrySource.Ignore )]
    public Dictionary<string , string> FieldMap { get; set; }
}
