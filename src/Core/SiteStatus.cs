namespace Obremex.Download.Core
{
    public enum SiteStatus
    {
        Plan,
        Spider,
        SpiderOver,
        Detaching,
        DetachOver,
        DownloadOver,
        Abort
    }
}
