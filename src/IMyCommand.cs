namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// Used for packages of type Command. A false return signals that the command failed.
    /// </summary>
    public interface IMyCommand
    {
        /// <summary>
        /// 执行命令(程序以约定方式调用此接口,返回调用结果)
        /// </summary>
        /// <returns></returns>
        bool Execute();
    }
}
