/*
 * Reports whether any network interface other than loopback or tunnel is up; no remote host is
 * contacted.
 */
using System.Net.NetworkInformation;

namespace internet
{
    /// <summary>
    /// 网络连接检测
    /// </summary>
    public class Class1
    {
        /// <summary>
        /// 本机是否有可用的网络连接
        /// </summary>
        public bool IsConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
