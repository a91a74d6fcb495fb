/*
 * Returns true as soon as any network interface other than loopback reports Up, and false when
 * none does; it tests adapter status only, not whether any host can be reached.
 */
using System.Net.NetworkInformation;

namespace PublicMethods
{
    /// <summary>
    /// 判断本机是否有网络连接：除回环外有一个网络接口处于连接状态
    /// </summary>
    public static class IsNetConnection
    {
        public static bool IsConnection()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.OperationalStatus == OperationalStatus.Up)
                    return true;
            }
            return false;
        }
    }
}
