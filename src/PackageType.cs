namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 更新类型枚举
    /// </summary>
    public enum PackageType
    {
        /// <summary>
        /// 更新文件
        /// </summary>
        File,
        /// <summary>
        /// 执行更新命令
        /// </summary>
        Command
    }
}
