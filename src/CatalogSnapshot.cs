/*
 * Holds one catalog's id, revision number, locale and a string-to-string map of values as plain
 * properties. The Values setter keeps the given dictionary itself, so later changes to that
 * dictionary show through.
 */
using System.Collections.Generic;

internal sealed class CatalogSnapshot
{
	private string catalogId;

	private long revision;

	private string locale;

	private Dictionary<string, string> values;

	public string CatalogId
	{
		get
		{
			return this.catalogId;
		}
		set
		{
			this.catalogId = value;
		}
	}

	public long Revision
	{
		get
		{
			return this.revision;
		}
		set
		{
			this.revision = value;
		}
	}

	public string Locale
	{
		get
		{
			return this.locale;
		}
		set
		{
			this.locale = value;
		}
	}

	public Dictionary<string, string> Values
	{
		get
		{
			return this.values;
		}
		set
		{
			this.values = value;
		}
	}
}
