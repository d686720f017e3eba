/*
 * Downloads one file and records the outcome. DownloadHelper fetches a URL into memory, writes it
 * to a local path after creating its folders, remembers that path, and reports success or the
 * error text through the shared WriteLog callback. Is_Updates later tells whether the current
 * Local_URL is exactly the path last written, which lets a caller skip a repeat download.
 */
using ElveLor.Model;
using System;
using System.IO;
using System.Net;

namespace ElveLor.Utils
{
    /// <summary>
    /// 一个文件的下载信息与结果
    /// </summary>
    public class UpdateLogInfo
    {
        /// <summary>
        /// 每个下载结果写一行日志
        /// </summary>
        public static Action<string> WriteLog;
        private UpdateFileInfoMode files;
        private string url_1;
        private string local_URL;
        private string log_Error;
        /// <summary>
        /// Set only on success, so changing Local_URL after a download makes the file count as not
        /// downloaded again.
        /// </summary>
        private string downloadedPath;
        /// <summary>
        /// 文件列表中的文件
        /// </summary>
        public UpdateFileInfoMode Files { get => files; set => files = value; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public string Url_1 { get => url_1; set => url_1 = value; }
        /// <summary>
        /// 本地完整路径
        /// </summary>
        public string Local_URL { get => local_URL; set => local_URL = value; }
        /// <summary>
        /// 下载失败的原因
        /// </summary>
        public string Log_Error { get => log_Error; set => log_Error = value; }
        /// <summary>
        /// 是否已下载到 Local_URL
        /// </summary>
        public bool Is_Updates => local_URL != null && local_URL == downloadedPath;

        /// <summary>
        /// 下载 url 到 local，失败时返回 false，原因在 Log_Error
        /// </summary>
        public bool DownloadHelper(string url, string local)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    byte[] data = webClient.DownloadData(url);
                    // Creates missing folders first, so targets such as subfolder\b.txt can be
                    // written.
                    Directory.CreateDirectory(Path.GetDirectoryName(local));
                    File.WriteAllBytes(local, data);
                }
                this.downloadedPath = local;
                WriteLog?.Invoke(local + " 下载成功");
                return true;
            }
            catch (Exception ex)
            {
                // Every failure ends here, including an HTTP 404 whose message carries the status
                // code; nothing is thrown to the caller.
                this.log_Error = ex.Message;
                WriteLog?.Invoke(local + " 文件下载失败：" + ex.Message);
                return false;
            }
        }
    }
}
