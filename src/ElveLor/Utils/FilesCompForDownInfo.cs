/*
 * Pairs one entry of the downloaded file list with the URL to fetch it from and the full local
 * path it belongs at. ManageVerInfo builds one for each listed file that is missing or differs;
 * the object can delete that local file and formats its entry as a log line.
 */
using ElveLor.Model;
using System.IO;

namespace ElveLor.Utils
{
    /// <summary>
    /// 需要下载的文件
    /// </summary>
    public class FilesCompForDownInfo
    {
        private UpdateFileInfoMode files;
        private string url_1;
        private string local_URL;
        private bool isUpdate;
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
        /// 是否已下载
        /// </summary>
        public bool IsUpdate { get => isUpdate; set => isUpdate = value; }

        /// <summary>
        /// 删除之前下载的文件
        /// </summary>
        public void DelDownFiles()
        {
            bool flag = File.Exists(this.local_URL);
            if (flag)
            {
                File.Delete(this.local_URL);
            }
        }

        public override string ToString()
        {
            // Reads through files, so Files must be set before the object is logged; e.g. path
            // a.txt of 10 bytes gives "a.txt  版本：…  大小：10 字节".
            return this.files.Path + "  版本：" + this.files.NewVer + "  大小：" + this.files.FileSize.ToString() + " 字节";
        }
    }
}
