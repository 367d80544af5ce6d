using System;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 下载文件信息
    /// </summary>
    public class DownloadFileEventArgs : EventArgs
    {
    }
}
