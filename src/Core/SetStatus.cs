namespace Obremex.Download.Core
{
    public enum SetStatus
    {
        Plan,
        DetachOver,
        DownloadOver
    }
}
