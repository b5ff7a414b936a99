/// <summary>
/// Handler signature that receives a sender and a PipeStatus2 report.
/// </summary>
public delegate void ReportHandler(object sender, PipeStatus2 e);
