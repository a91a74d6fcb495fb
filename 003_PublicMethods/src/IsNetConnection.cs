using System.Net.NetworkInformation;

namespace PublicMethods
{
    /// <summary>
    /// 判断本机是否有网络连接
    /// </summary>
    public static class IsNetConnection
    {
        public static bool IsConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
