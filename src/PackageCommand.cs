/*
 * Runs each package item that implements IMyCommand in list order; other items are skipped, and a
 * false result is logged without stopping the remaining commands.
 */
using System.Collections.Generic;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 执行命令包中的命令
    /// </summary>
    public static class PackageCommand
    {
        public static void Execute(List<PackageFileItem> files)
        {
            foreach (PackageFileItem item in files)
            {
                IMyCommand cmd = item as IMyCommand;
                if (cmd != null && !cmd.Execute())
                    UpgraderLog.AddLog("命令执行失败:" + item.GetType().Name + " " + item.FileName);
            }
        }
    }
}
