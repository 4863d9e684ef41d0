namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 程序命令行参数
    /// </summary>
    public class ProgramArgs
    {
        /// <summary>
        /// 检查可下载的升级包数
        /// </summary>
        public const string CheckVersion = "CheckVersion";

        /// <summary>
        /// 不做检查直接下载
        /// </summary>
        public const string DirectDownload = "DirectDownload";

        /// <summary>
        /// 内部调用
        /// </summary>
        public const string MainEXECall = "MainEXECall";
    }
}
