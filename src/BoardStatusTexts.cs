internal static class BoardStatusTexts
{
    public static string CreateBoardStatusText(int pendingCount, BoardBackend backend) =>
        (pendingCount == 0 ? "所有设置与 BIOS 一致" : pendingCount + " 项设置与 BIOS 不同") + (backend == BoardBackend.None ? "（没有可写入的主板后端）" : "");
}
