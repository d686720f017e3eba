/*
 * Plain holder for the application's settings: display options, language, theme, update-check
 * state and the paths and addresses the updater uses. Every value sits in a private field behind a
 * get/set property, with no checks or defaults beyond the field defaults (null, false, 0). The
 * only derived member is FontFamily, which builds a new object from FontFamilyName on each read.
 */
using System.Drawing;

namespace ElveLor.Model
{
    public class AppConfigInfoModel
    {
        private string fontFamilyName;
        private Language language;
        private bool enableScriptBlockly;
        private bool enableRuler;
        private int themeIndex;
        private bool enableCoord;
        private bool enableControlID;
        private bool enableMouserCenter;
        /// <summary>
        /// These three fields have capitalised names, so their public properties carry a trailing 1
        /// instead.
        /// </summary>
        private bool IgnoranceUpdate;
        private string IgnoranceUpdateVer;
        private string CurSwVer;
        private string elveLor_LocalPath;
        private string elveLor_SearchXmlUrl;
        private string elveLor_FilesList_XmlUrl;
        private string elveLor_FilesList_LocalPath;
        private string downloadAllpath;
        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontFamilyName { get => fontFamilyName; set => fontFamilyName = value; }
        /// <summary>
        /// 系统语言
        /// </summary>
        public Language Language { get => language; set => language = value; }
        /// <summary>
        /// 是否启用脚本模块
        /// </summary>
        public bool EnableScriptBlockly { get => enableScriptBlockly; set => enableScriptBlockly = value; }
        /// <summary>
        /// 启用标尺
        /// </summary>
        public bool EnableRuler { get => enableRuler; set => enableRuler = value; }
        /// <summary>
        /// 主题索引
        /// </summary>
        public int ThemeIndex { get => themeIndex; set => themeIndex = value; }
        /// <summary>
        /// 启用坐标
        /// </summary>
        public bool EnableCoord { get => enableCoord; set => enableCoord = value; }
        /// <summary>
        /// 启用模块ID
        /// </summary>
        public bool EnableControlID { get => enableControlID; set => enableControlID = value; }
        /// <summary>
        /// 启用左键合拢右键铺满
        /// </summary>
        public bool EnableMouserCenter { get => enableMouserCenter; set => enableMouserCenter = value; }
        /// <summary>
        /// A new FontFamily is created on every access, and the caller owns and should dispose it;
        /// GDI+ throws ArgumentException when no installed family matches the name.
        /// </summary>
        public FontFamily FontFamily => new FontFamily(FontFamilyName);
        /// <summary>
        /// Get and set go straight to the IgnoranceUpdate field with no extra logic.
        /// </summary>
        public bool IgnoranceUpdate1 { get => IgnoranceUpdate; set => IgnoranceUpdate = value; }
        public string IgnoranceUpdateVer1 { get => IgnoranceUpdateVer; set => IgnoranceUpdateVer = value; }
        public string CurSwVer1 { get => CurSwVer; set => CurSwVer = value; }
        /// <summary>
        /// 本地程序路径
        /// </summary>
        public string ElveLor_LocalPath { get => elveLor_LocalPath; set => elveLor_LocalPath = value; }
        /// <summary>
        /// 更新服务器地址，文件列表中的 Url 相对于它
        /// </summary>
        public string ElveLor_SearchXmlUrl { get => elveLor_SearchXmlUrl; set => elveLor_SearchXmlUrl = value; }
        /// <summary>
        /// 服务器文件列表地址
        /// </summary>
        public string ElveLor_FilesList_XmlUrl { get => elveLor_FilesList_XmlUrl; set => elveLor_FilesList_XmlUrl = value; }
        /// <summary>
        /// 下载的文件列表的本地路径
        /// </summary>
        public string ElveLor_FilesList_LocalPath { get => elveLor_FilesList_LocalPath; set => elveLor_FilesList_LocalPath = value; }
        /// <summary>
        /// 完整安装包地址，为空时不下载
        /// </summary>
        public string DownloadAllpath { get => downloadAllpath; set => downloadAllpath = value; }
    }
}
