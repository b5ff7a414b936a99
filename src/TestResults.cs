/*
 * Stores one speed test outcome: download and upload speeds plus three series of PingResult
 * points, each under a short serialized key.
 */
using System.Collections.Generic;

internal sealed class TestResults
{
	[SerializedName("DS")]
	public double DownloadSpeed { get; set; }

	[SerializedName("US")]
	public double UploadSpeed { get; set; }

	[SerializedName("ULP")]
	public List<PingResult> UploadLatencyPoints { get; set; }

	[SerializedName("DP")]
	public List<PingResult> DownloadPoints { get; set; }

	[SerializedName("UP")]
	public List<PingResult> UploadPoints { get; set; }
}
