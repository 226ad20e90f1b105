/*
 * Reports whether a host answers a single ICMP echo within one second. A timeout, a failed reply
 * or any exception thrown while sending counts as unreachable, so callers only ever get a boolean.
 */
using System.Net.NetworkInformation;

namespace VersionUpdate.Dto
{
    /// <summary>
    /// 版本更新的网络检查
    /// </summary>
    public class VersionUpdateProcessHelper
    {
        /// <summary>
        /// 服务端是否能ping通
        /// </summary>
        public static bool CheckPing(string ip)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(ip, 1000).Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
