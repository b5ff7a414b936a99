/*
 * One saved speed test session: name, save time, chosen server, test and packet options, and the
 * results, each under a short serialized key.
 */
using System;

internal sealed class FileSaver
{
	[SerializedName("N")]
	public string Name { get; set; }

	[SerializedName("D")]
	public DateTime SavedOn { get; set; }

	[SerializedName("AT")]
	public bool AutoTest { get; set; }

	[SerializedName("C")]
	public string ChoosenServer { get; set; }

	/// <summary>
	/// Test time, tick rate, packet sizes and chunk size are kept as raw strings, so they must be
	/// parsed before any use as numbers.
	/// </summary>
	[SerializedName("T")]
	public string TestTime { get; set; }

	[SerializedName("ATR")]
	public string ATickRate { get; set; }

	[SerializedName("APS")]
	public string APacketSize { get; set; }

	[SerializedName("IRP")]
	public bool IsRandomPacket { get; set; }

	[SerializedName("MaxPS")]
	public string AMaxPacketSize { get; set; }

	[SerializedName("MinPS")]
	public string AMinPacketSize { get; set; }

	[SerializedName("ATT")]
	public string ATestTime { get; set; }

	[SerializedName("ACZ")]
	public string AChunkSize { get; set; }

	[SerializedName("ISD")]
	public string DownloadMode { get; set; }

	[SerializedName("ISU")]
	public string UploadMode { get; set; }

	/// <summary>
	/// Nests a TestResults object, so saving a session also stores its speeds and point series.
	/// </summary>
	[SerializedName("R")]
	public TestResults Result { get; set; }
}
