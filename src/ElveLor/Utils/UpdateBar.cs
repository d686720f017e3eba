namespace ElveLor.Utils
{
    /// <summary>
    /// 一次更新的进度
    /// </summary>
    public class UpdateBar
    {
        /// <summary>
        /// FilesUpdate keeps Index at most Count, so the bar's Value never passes its Maximum.
        /// </summary>
        private int count;
        private int index;
        /// <summary>
        /// 本次要下载的文件数
        /// </summary>
        public int Count { get => count; set => count = value; }
        /// <summary>
        /// 正在下载第几个文件
        /// </summary>
        public int Index { get => index; set => index = value; }
    }
}
