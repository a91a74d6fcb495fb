/*
 * Provides paging for five lists (contacts, messages, chat records, tasks and task execution
 * reports), each with a page count, a total count and the rows of one page, all forwarded
 * unchanged to PagerDAL. The gid, type, cid and key strings act as filters, so the same filter
 * values should be passed to all three calls of a group for the page count, total and page data to
 * describe one result set.
 */
using System.Data;
using DAL;

namespace BLL
{
    /// <summary>
    /// Declared non-static, but every member is static, so it is used without an instance.
    /// </summary>
    public class PageBLL
    {
        #region 通讯录
        /// <summary>
        /// 计算通讯录总页数
        /// </summary>
        /// <returns>通讯录总页数</returns>
        public static int getContactPager(string gid, string key)
        {
            // No validation or defaulting happens here; gid and key reach PagerDAL exactly as
            // given.
            return PagerDAL.getContactPager(gid, key);

        }
        /// <summary>
        /// 获取通讯录总数
        /// </summary>
        /// <returns></returns>
        public static int getContactTotal(string gid, string key)
        {
            return PagerDAL.getContactTotal(gid, key);
        }

        /// <summary>
        /// 获取通讯录表结果集
        /// </summary>
        /// <param name="currentPage">当前页数</param>
        /// <returns>分页通讯录表结果集</returns>
        public static DataTable getContactData(int currentPage, string gid, string key)
        {
            // currentPage is not checked here against the page count from getContactPager.
            return PagerDAL.getContactData(currentPage, gid, key);
        }

        #endregion
        #region 消息
        /// <summary>
        /// 计算消息总页数
        /// </summary>
        /// <returns>消息总页数</returns>
        public static int getmMessagePage(string type, string key)
        {
            // Messages are filtered by type and key instead of a group id.
            return PagerDAL.getmMessagePage(type, key);

        }
        /// <summary>
        /// 获取消息总数
        /// </summary>
        /// <returns></returns>
        public static int getMessageTotal(string type, string key)
        {
            return PagerDAL.getMessageTotal(type, key);
        }

        /// <summary>
        /// 获取消息表结果集
        /// </summary>
        /// <param name="currentPage">当前页数</param>
        /// <returns>分页消息表结果集</returns>
        public static DataTable getMessageData(int currentPage, string type, string key)
        {
            return PagerDAL.getMessageData(currentPage, type, key);
        }

        #endregion

        #region 聊天记录

        /// <summary>
        /// Chat records take a cid value and key, with the same count, total and page trio as the
        /// other groups.
        /// </summary>
        public static int getChartPage(string cid, string key)
        {
            return PagerDAL.getChartPage(cid, key);

        }
        /// <summary>
        /// 获取聊天记录总数
        /// </summary>
        /// <returns></returns>
        public static int getChartTotal(string cid, string key)
        {
            return PagerDAL.getChartTotal(cid, key);
        }

        /// <summary>
        /// 获取聊天记录结果集
        /// </summary>
        /// <param name="currentPage">当前页数</param>
        /// <returns>分页聊天记录结果集</returns>
        public static DataTable getChartData(int currentPage, string cid, string key)
        {
            return PagerDAL.getChartData(currentPage, cid, key);
        }

        #endregion

        #region 任务

        /// <summary>
        /// 计算任务总页数
        /// </summary>
        /// <returns>任务总页数</returns>
        public static int getTaskPage(string gid, string key)
        {
            return PagerDAL.getTaskPage(gid, key);

        }
        /// <summary>
        /// 获取任务总数
        /// </summary>
        /// <returns></returns>
        public static int getTaskTotal(string gid, string key)
        {
            return PagerDAL.getTaskTotal(gid, key);
        }

        /// <summary>
        /// 获取任务表结果集
        /// </summary>
        /// <param name="currentPage">当前页数</param>
        /// <returns>分页任务表结果集</returns>
        public static DataTable getTaskData(int currentPage, string gid, string key)
        {
            return PagerDAL.getTaskData(currentPage, gid, key);
        }

        /// <summary>
        /// 计算任务执行报表总页数
        /// </summary>
        /// <returns>任务执行报表总页数</returns>
        public static int getTaskInfoPage(string key)
        {
            // The task execution report takes only a key filter, with no group argument.
            return PagerDAL.getTaskInfoPage(key);

        }
        /// <summary>
        /// 获取任务执行报表总数
        /// </summary>
        /// <returns></returns>
        public static int getTaskInfoTotal(string key)
        {
            return PagerDAL.getTaskInfoTotal(key);
        }

        /// <summary>
        ///获取任务执行报表结果集
        /// </summary>
        /// <param name="currentPage">当前页数</param>
        /// <returns>分页任务执行报表表结果集</returns>
        public static DataTable getTaskInfoData(int currentPage, string key)
        {
            // As in the other groups, no range check is made on currentPage here.
            return PagerDAL.getTaskInfoData(currentPage, key);
        }

        #endregion
    }
}
