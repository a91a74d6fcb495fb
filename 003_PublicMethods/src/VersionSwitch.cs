/*
 * Passes the caller's window title through unchanged, so titles appear as written.
 */
namespace PublicMethods
{
    /// <summary>
    /// 窗口标题的版本切换：本版本（人脉通讯录1.5）用调用处给出的标题
    /// </summary>
    public static class VersionSwitch
    {
        public static string Switch(string title)
        {
            return title;
        }
    }
}
