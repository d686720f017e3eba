namespace ElveLor.Model
{
    /// <summary>
    /// 系统语言
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// 中文
        /// </summary>
        Chinese
    }
}
