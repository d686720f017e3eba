namespace ElveLor.Model
{
    /// <summary>
    /// 更新文件路径，保存在 Config\BELMEZA_MP_UpdateFilesPath.xml
    /// </summary>
    public class BelmezaMpUpdateFilesPath
    {
        /// <summary>
        /// Read and written with XmlSerializer, so this type needs a public parameterless
        /// constructor and public read-write properties.
        /// </summary>
        private string localPath;
        private string uRLPath;
        private string xmlPath;
        /// <summary>
        /// 本地程序路径
        /// </summary>
        public string LocalPath { get => localPath; set => localPath = value; }
        /// <summary>
        /// 更新服务器地址
        /// </summary>
        public string URLPath { get => uRLPath; set => uRLPath = value; }
        /// <summary>
        /// 文件列表地址
        /// </summary>
        public string XmlPath { get => xmlPath; set => xmlPath = value; }
    }
}
