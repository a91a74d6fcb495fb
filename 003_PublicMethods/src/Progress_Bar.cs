/*
 * Turns a send count into a progress-bar value, and writes mail-sending progress text to email.txt
 * under the current user's application path.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PublicMethods
{
    /// <summary>
    /// 邮件发送进度
    /// </summary>
    public static class Progress_Bar
    {
        /// <summary>
        /// 获取邮件发送进度
        /// </summary>
        /// <param name="Count"></param>
        /// <returns></returns>
        public static int GetPress_Bar_Value(int Count)
        {
            int value = 0;
            // Counts below 5 step by 5 and later counts step by 2: 4 gives 20, 5 gives 10, 50
            // gives 100.
            if (Count < 5) value = Count * 5; else value = Count * 2;
            return value;
        }
        /// <summary>
        /// 写邮件发送进度
        /// </summary>
        /// <param name="text"></param>
        public static void Write(string text)
        {
            // FileMode.Create replaces the file on each call, so only the latest text remains.
            FileStream fs = new FileStream(UserSession.CurrentUser.App_Path + "\\email.txt", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
            sw.WriteLine(text);
            sw.Close();
            fs.Close();
        }
    }
}
