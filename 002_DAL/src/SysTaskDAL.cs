using System;
using System.Data;
using Task_Manage;
using PublicMethods;
namespace DAL
{
    /// <summary>
    /// 为同步而调用的方法
    /// </summary>
    public class SysTaskDAL
    {
        /// <summary>
        /// 锁定联系人时同志到服务器
        /// on2009-06-11
        /// </summary>
        public static void Compare_Contact()
        {
            // Rows of the current user whose id is not listed in Temp_Table for that user. Each
            // Compare method pairs its table with its own list: Contact_Info with Temp_Table,
            // Meeting_Message with Temp_Table1, Meeting_ReCord with Temp_Table2, Task with
            // Temp_Table3.
            string strSql = "select * from Contact_Info where CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and " +
            "  CT_Id not in" +
             "  (select TET_number" +
            "  from Temp_Table" +
            "  where TET_US_Id=" + PublicMethods.UserSession.CurrentUser.id + ")  ";
            DataSet ds = DBClass.GetDataset(strSql);
            // GetDataset returns a set or throws; a set with no rows is still handed on.
            if (ds != null)
            {
                Task.prduct_ContactThreadRun(ds);
            }
        }

        /// <summary>
        /// 对比短信是否有需要同步到服务器的
        /// </summary>
        public static void Compare_MeetingMessage()
        {
            string strSql = "select * from Meeting_Message where MEM_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and " +
            "  MEM_Id not in" +
             "  (select TET_number" +
            "  from Temp_Table1" +
            "  where TET_US_Id=" + PublicMethods.UserSession.CurrentUser.id + ") ";
            DataSet ds = DBClass.GetDataset(strSql);
            if (ds != null)
            {
                Task.prduct_SMS(ds);
            }
        }

        /// <summary>
        /// 对比活动是否有需要同步到服务器的
        /// </summary>
        public static void Compare_MeetingRecord()
        {
            string strSql = "select * from Meeting_ReCord where MER_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and " +
            "  MER_Id not in" +
             "  (select TET_number" +
            "  from Temp_Table2" +
            "  where TET_US_Id=" + PublicMethods.UserSession.CurrentUser.id + ") ";
            DataSet ds = DBClass.GetDataset(strSql);
            if (ds != null)
            {
                Task.prduct_Active(ds);
            }
        }



        /// <summary>
        /// 定时短信对比 on 2009-06-13
        /// </summary>
        public static void Compare_Task()
        {

            // The inner join adds TAI_Type and TAI_Cycle and drops any task without a matching
            // Task_Info row.
            string strSql = "select a.*,b.TAI_Type,b.TAI_Cycle from Task a inner join Task_Info b on a.TA_TAI_Id =b.TAI_Id where a.TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and " +
            "  a.TA_Id not in" +
             "  (select TET_number" +
            "  from Temp_Table3" +
            "  where TET_US_Id=" + PublicMethods.UserSession.CurrentUser.id + ") ";

            DataSet ds1 = DBClass.GetDataset(strSql);
            if (ds1 != null)
            {
                Task.prduct_Task(ds1);
            }

        }

        /// <summary>
        /// 系统推荐短信对比
        /// On 2009-06-19
        /// </summary>
        public static void Compare_Recommend()
        {

            //获取ID最大值
            string strSql1 = "select max(RES_Sys_Id) from Recommend_SMS";

            string strResult = DBClass.ExecuteScalar(strSql1);
            // An empty table gives a NULL max, read as an empty string, so counting starts from 0.
            if (strResult == null || strResult == "")
            {
                strResult = "0";
            }
            // Throws when the stored max is not an integer.
            Task.Get_Sys_SMS(int.Parse(strResult));
        }


        /// <summary>
        /// 插入某个联系人，或者某条短信，或者某个活动到服务器时
        /// On 2009-06-24
        /// </summary>
        /// <param name="tbName">tbName</param>
        /// <param name="charName">charName</param>
        /// <param name="UName">UName</param>
        /// <param name="id">id</param> 
        public static void Insert_ToTask(string tbName, string charName, string UName, int id)
        {
            //包装数据
            DataSet ds = DBClass.GetDataset("select * from " + tbName + " where " + charName + "=" + id + " and " + UName + "=" + PublicMethods.UserSession.CurrentUser.id + "  ");
            if (ds != null)
            {
                // Fill creates the table even with no rows, so this holds whenever the query
                // succeeds.
                if (ds.Tables[0] != null)
                {
                    //如果是联系人
                    if (tbName == "Contact_Info")
                    {
                        Task.prduct_ContactThreadRun(ds);
                    }
                    //如果是短信
                    else if (tbName == "Meeting_Message")
                    {
                        Task.prduct_SMS(ds);
                    }
                        //如果是任务
                    else if (tbName == "Task")
                    {
                        // Tasks are fetched again with the join so TAI_Type and TAI_Cycle are
                        // included; the first fetch is dropped.
                        ds = DBClass.GetDataset("select a.*,b.TAI_Type,b.TAI_Cycle from Task a inner join Task_Info b on a.TA_TAI_Id =b.TAI_Id where a.TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and a.TA_Id=" + id + " ");


                        Task.prduct_Task(ds);
                    }
                }
            }
        }

        /// <summary>
        /// 插入多个联系人到服务器时
        /// On 2009-06-24
        /// </summary>
        /// <param name="ids">联系人IDS</param>
        public static void InsertAll_ToTask(string ids)
        {
            // ids is placed in the text as is, for example "3,7,9"; an empty string gives "in ()",
            // which fails. Rows are not filtered by user.
            DataSet ds = DBClass.GetDataset("select * from Contact_Info where CT_Id in (" + ids + ")");
            if (ds != null)
            {
                Task.prduct_ContactThreadRun(ds);
            }
        }

        /// <summary>
        /// 更新多个联系人到同时
        /// </summary>
        /// <param name="ds"></param>
        public static void UpdateAll_ToTask(DataSet ds)
        {
            if (ds != null)
            {
                Task.prduct_UPContact(ds);
            }
        }

        /// <summary>
        /// 单个联系人修改数据同步
        /// </summary>
        /// <param name="CT_Id"></param>
        public static void Contact_Update_ToTask(int CT_Id)
        {
            // The sync flag is cleared first; the row is sent only if a row of this user actually
            // changed.
            int inResult = DBClass.ExeNonQuery("update Contact_Info set CT_Sync=False where CT_Id=" + CT_Id + " and CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
            if (inResult > 0)
            {
                //包装数据
                DataSet ds = DBClass.GetDataset("select * from Contact_Info where CT_Id=" + CT_Id + " and CT_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "  ");
                if (ds != null)
                {
                    Task.prduct_UPContact(ds);
                }

            }
        }

        /// <summary>
        /// 单个活动记录修改数据同步
        /// </summary>
        /// <param name="MEM_Id"></param>
        public static void Meeting_ReCord_Update_ToTask(int MEM_Id)
        {
            int inResult = DBClass.ExeNonQuery("update Meeting_ReCord set MER_Sync=False where MER_Id=" + MEM_Id + " and MER_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "");
            if (inResult > 0)
            {
                //包装数据
                DataSet ds = DBClass.GetDataset("select * from Meeting_ReCord where MER_Id=" + MEM_Id + " and MER_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "  ");
                if (ds != null)
                {
                    Task.prduct_UPActive(ds);
                }
            }
        }

        /// <summary>
        /// 修改定时短信时
        /// </summary>
        public static void Delete_ToTask(int id)
        {

            DataSet ds = DBClass.GetDataset("select * from Task where TA_Id=" + id + " and TA_US_Id=" + PublicMethods.UserSession.CurrentUser.id + "  ");
            if (ds != null)
            {
                // Throws when no row matches. The delete is sent only when TA_IS_Send reads "true"
                // in any letter case.
                if (ds.Tables[0].Rows[0]["TA_IS_Send"].ToString().ToLower() == "true")
                {
                    Task.prduct_Task_Del(ds);
                }

            }
        }


        /// <summary>
        /// 暂停定时短信的时候
        /// </summary>
        public static void InsertOrDelete_ToTask(string state, string s, int id)
        {
            if (s != null)
            {
                // state must be exactly "True" or "False"; any other pairing with s does nothing.
                if (state == "True" && s == "0")
                {
                    Delete_ToTask(id);
                }
                else if (state == "False" && s == "1")
                {
                    Insert_ToTask("Task", "TA_Id", "TA_US_Id", id);
                }
            }


        }
    }
}
