/*
 * Captures one file as its path, name, Base64-encoded content and last write time; each is a plain
 * property that stores its value as given.
 */
using System;

public sealed class FileSnapshot
{
	private string path;

	private string fileName;

	private string base64Content;

	private DateTime lastWriteTimeUtc;

	public string Path
	{
		get
		{
			return path;
		}
		set
		{
			path = value;
		}
	}

	public string FileName
	{
		get
		{
			return fileName;
		}
		set
		{
			fileName = value;
		}
	}

	public string Base64Content
	{
		get
		{
			return base64Content;
		}
		set
		{
			base64Content = value;
		}
	}

	/// <summary>
	/// Keeps whatever DateTime Kind the caller supplies; only the name says UTC.
	/// </summary>
	public DateTime LastWriteTimeUtc
	{
		get
		{
			return lastWriteTimeUtc;
		}
		set
		{
			lastWriteTimeUtc = value;
		}
	}
}
