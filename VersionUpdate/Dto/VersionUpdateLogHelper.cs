/*
 * Forwards version-update log messages unchanged to LogHelper.WriteLine and adds nothing of its
 * own.
 */
using NormalHelper;

namespace VersionUpdate.Dto
{
    /// <summary>
    /// 版本更新的日志
    /// </summary>
    public class VersionUpdateLogHelper
    {
        public static void WriteLine(string message)
        {
            LogHelper.WriteLine(message);
        }
    }
}
