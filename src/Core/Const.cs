namespace Obremex.Download.Core
{
    public class Const
    {
        // 复合专辑的处理方式：询问 / 全部下载
        public const string Key_CompiledAlbumMode = "compiled_album_mode";
        public const string Value_CompiledAlbumMode_Ask = "ask";
        public const string Value_CompiledAlbumMode_DownloadAll = "download_all";
    }
}
