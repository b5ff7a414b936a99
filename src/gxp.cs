internal static class gxp
{
    public static string CreateBoardStatusText(int pendingCount, hpn backend) =>
        (pendingCount == 0 ? "所有设置与 BIOS 一致" : pendingCount + " 项设置与 BIOS 不同") + (backend == hpn.None ? "（没有可写入的主板后端）" : "");
}
