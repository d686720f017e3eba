/*
 * Decides which listed files need downloading. DownloadForFilesList saves the server's XML list
 * locally. CompForCompFilesListFirst reads that saved copy and keeps each entry whose local file
 * is missing or differs in size or CRC-32. ManageFilesUpdateInfoByType then narrows that result to
 * one file type for the caller. The calls must run in that order, since the comparison reads only
 * the saved list and the narrowing reads only oldFiles; DownloadForDownAllExe separately fetches
 * the configured full package into the program folder.
 */
using ElveLor.Model;
using System.Collections.Generic;
using System.IO;
using System.IO.Hashing;

namespace ElveLor.Utils
{
    /// <summary>
    /// 下载服务器的文件列表并与本地文件比较
    /// </summary>
    public class ManageVerInfo
    {
        /// <summary>
        /// 是否检查进程
        /// </summary>
        public static bool checkprocess;
        /// <summary>
        /// Every out-of-date entry of every type; rebuilt by each comparison so results from an
        /// earlier run never linger.
        /// </summary>
        private List<FilesCompForDownInfo> oldFiles = new List<FilesCompForDownInfo>();
        private List<FilesCompForDownInfo> filesUpdateInfoList;
        private UpdateFileInfoS managefilesFromSearchUrl;
        /// <summary>
        /// 按类型找出的需要更新的文件
        /// </summary>
        public List<FilesCompForDownInfo> FilesUpdateInfoList { get => filesUpdateInfoList; set => filesUpdateInfoList = value; }
        /// <summary>
        /// 文件列表中按类型找出的需要更新的项
        /// </summary>
        public UpdateFileInfoS ManagefilesFromSearchUrl { get => managefilesFromSearchUrl; set => managefilesFromSearchUrl = value; }

        /// <summary>
        /// 下载服务器的文件列表，服务器不可用时不抛出异常
        /// </summary>
        public void DownloadForFilesList()
        {
            // The success flag is discarded: on failure DownloadHelper only logs, and the
            // comparison then uses whatever list copy is already on disk, or none.
            new UpdateLogInfo().DownloadHelper(MainForm.Config.ElveLor_FilesList_XmlUrl, MainForm.Config.ElveLor_FilesList_LocalPath);
        }

        /// <summary>
        /// 比较文件列表与本地文件：文件不存在、大小或 CRC32 不同的需要更新
        /// </summary>
        public void CompForCompFilesListFirst()
        {
            this.oldFiles = new List<FilesCompForDownInfo>();
            // With no saved list, oldFiles stays empty and no file is reported as out of date.
            bool flag = File.Exists(MainForm.Config.ElveLor_FilesList_LocalPath);
            if (flag)
            {
                UpdateFileInfoS updateFileInfoS = (UpdateFileInfoS)XmlSerializerManager.Deserialize_From_Xml(MainForm.Config.ElveLor_FilesList_LocalPath, typeof(UpdateFileInfoS));
                foreach (UpdateFileInfoMode updateFileInfoMode in updateFileInfoS.File)
                {
                    FilesCompForDownInfo filesCompForDownInfo = new FilesCompForDownInfo
                    {
                        Files = updateFileInfoMode,
                        Url_1 = MainForm.Config.ElveLor_SearchXmlUrl + updateFileInfoMode.Url,
                        Local_URL = MainForm.Config.ElveLor_LocalPath + "\\" + updateFileInfoMode.Local
                    };
                    string local = filesCompForDownInfo.Local_URL;
                    // Cheap checks come first: a missing file is never opened, and the whole file
                    // is read for its CRC-32 only when its size matches. E.g. "first filE" against
                    // "first file" keeps 10 bytes, so only the hash catches it. The unsigned hash
                    // is cast to int to match the list's signed value.
                    bool flag2 = !File.Exists(local) || new FileInfo(local).Length != updateFileInfoMode.FileSize || (int)Crc32.HashToUInt32(File.ReadAllBytes(local)) != updateFileInfoMode.Crc32;
                    if (flag2)
                    {
                        this.oldFiles.Add(filesCompForDownInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 列出该类型需要更新的文件，返回其个数
        /// </summary>
        public int ManageFilesUpdateInfoByType(int type)
        {
            // A type with no out-of-date files yields an empty list and a count of 0.
            this.FilesUpdateInfoList = this.oldFiles.FindAll(filesCompForDownInfo => filesCompForDownInfo.Files.FileType == type);
            // Holds the same entries in the same order as FilesUpdateInfoList, without their
            // download URLs and local paths.
            this.ManagefilesFromSearchUrl = new UpdateFileInfoS { File = this.FilesUpdateInfoList.ConvertAll(filesCompForDownInfo => filesCompForDownInfo.Files) };
            return this.FilesUpdateInfoList.Count;
        }

        /// <summary>
        /// 下载完整安装包到程序目录
        /// </summary>
        public bool DownloadForDownAllExe()
        {
            // Saves under the file-name part of the URL in the program folder and returns
            // DownloadHelper's success flag.
            return new UpdateLogInfo().DownloadHelper(MainForm.Config.DownloadAllpath, MainForm.Config.ElveLor_LocalPath + "\\" + Path.GetFileName(MainForm.Config.DownloadAllpath));
        }
    }
}
