/*
 * One entry of an update file list: source Url, Local path, name, type, new version, byte size and
 * CRC32. XmlSerializer can read and write it because it has a public parameterless constructor.
 */
using System;
using System.Xml.Serialization;

namespace ElveLor.Model
{
    [Serializable]
    public class UpdateFileInfoMode
    {
        /// <summary>
        /// XmlSerializer needs this constructor to create instances before it fills in the
        /// properties.
        /// </summary>
        public UpdateFileInfoMode()
        {
            
        }

        public UpdateFileInfoMode(string url, string local, string name, int fileType, string newVer, int fileSize, int crc32)
        {
            this.url = url;
            this.local = local;
            this.name = name;
            this.fileType = fileType;
            this.newVer = newVer;
            this.fileSize = fileSize;
            this.crc32 = crc32;
        }
        /// <summary>
        /// Leaves name, fileType, fileSize and crc32 at null or 0.
        /// </summary>
        public UpdateFileInfoMode( string url,string local,string newVer)
        {
            this.url = url;
            this.local = local;
            this.newVer = newVer;
        }
        private string url;
        public string Url { get => url; set => url = value; }
        private string local;
        public string Local { get => local; set => local = value; }
        /// <summary>
        /// 文件在列表中的路径（即 Local）
        /// </summary>
        [XmlIgnore]
        public string Path { get => local; set => local = value; }
        private string name;
        public string Name { get => name; set => name = value; }
        private int fileType;
        public int FileType { get => fileType; set => fileType = value; }
        private string newVer;
        public string NewVer { get => newVer; set => newVer = value; }
        private int fileSize;
        public int FileSize { get => fileSize; set => fileSize = value; }
        private int crc32;
        public int Crc32 { get => crc32; set => crc32 = value; }
    }
}
