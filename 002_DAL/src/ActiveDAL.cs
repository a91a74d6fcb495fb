using System;
using System.Data;
using System.Collections;
using PublicMethods;

namespace DAL
{
   /// <summary>
   /// Campaigns are stored in Meeting_ReCord; MER_Del marks the state, and 2 means deleted and
   /// hidden from SelectCount.
   /// </summary>
   public  class ActiveDAL
   {
        /// <summary>
        /// 添加活动
        /// </summary>
        /// <param name="hs"></param>
        /// <returns></returns>
        public static int Add(Hashtable hs)
        {
            if (DBClass.Insert(hs, "Meeting_ReCord") > 0)
            {
                return DBClass.ExcuteIntScalar("select max(MER_Id) from Meeting_ReCord where MER_US_Id=?", UserSession.CurrentUser.id);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新活动
        /// </summary>
        /// <param name="hs"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Update(Hashtable hs, int id)
        {
            return DBClass.Update(hs, "Meeting_ReCord", "MER_Id", id) > 0;
        }

        /// <summary>
        /// 修改活动状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static bool UpdateState(int id,int state)
        {
            return DBClass.ExeNonQuery("update Meeting_ReCord set MER_Del="+state+" where MER_Id=" + id + " ") > 0;
        }

        /// <summary>
        /// 判断数据能否修改
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int IsUpdate(int id)
        {
            // Gives the number of messages linked to the campaign; the caller decides whether a
            // nonzero count prevents editing.
            return Convert.ToInt32(DBClass.ExecuteScalar("select count(MEM_MER_Id) from Meeting_Message where MEM_MER_Id="+id));
        }

        /// <summary>
        /// 删除活动 MER_Del=2 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Delete(int id)
        {
            // Deletion is soft: the row stays and only MER_Del is set to 2.
            return UpdateState(id, 2);
        }
    
        /// <summary>
        /// 查询所有的活动
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAll()
        {
            return DBClass.GetDataTable("select * from Meeting_ReCord where MER_US_Id=" + UserSession.CurrentUser.id + " ");
        }

        /// <summary>
        /// 根据编号查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable SelectById(int id)
        {
            return DBClass.GetDataTable("select * from Meeting_ReCord where MER_Id=" + id + " ");
        }

        /// <summary>
        /// 根据状态查询
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static DataTable SelectByState(int state)
        {
            return DBClass.GetDataTable("select * from Meeting_ReCord where MER_Del=" + state + " and  MER_US_Id=" + UserSession.CurrentUser.id + "  order by MER_Create_Date desc");
        }

        /// <summary>
        /// 按当前用户的活动数得出下一个活动编码
        /// </summary>
        /// <returns></returns>
        public static object GetMaxMER_No()
        {
            string value = "";
            // Counts the current user's campaigns and adds one, so the first one is numbered 1.
            string maxNo = Convert.ToString(DBClass.ExcuteIntScalar("select count(*) from Meeting_ReCord where MER_US_Id=?", UserSession.CurrentUser.id));
            if (maxNo == null || maxNo == "" || maxNo.Length == 0)
            {
                maxNo = "1";
            }
            else
            {
                maxNo = System.Convert.ToString(int.Parse(maxNo) + 1);
            }
            // The user's M_Id is put in front as text, so M_Id 12 with next number 7 gives 127;
            // int.Parse throws once the joined digits pass int.MaxValue.
            value = UserSession.CurrentUser.M_Id.ToString()+maxNo;
            return int.Parse(value);
        }

        /// <summary>
        /// 更新活动中信息的条数
        /// </summary>
        /// <param name="activeid"></param>
        public static void UpdateSMSCounr(int activeid,int success,int nosend,int allsuccess,int allnosend)
        {
            // Grouping by customer makes the row count the number of distinct customers, not the
            // number of messages.
            DataTable dt = DBClass.GetDataTable("select count(*) as sm from Meeting_Message where MEM_MER_Id=" + activeid + " and MEM_IsDraft=0 and MEM_Type=0 and MEM_US_Id="+UserSession.CurrentUser.id+" group by MEM_CT_Id");
            int sm = 0;
            sm = dt.Rows.Count;
            DataTable dt2 = DBClass.GetDataTable("select count(*) as sm from Meeting_Message where MEM_MER_Id=" + activeid + " and MEM_IsDraft=1 and MEM_Type=0 and MEM_US_Id="+UserSession.CurrentUser.id+" group by MEM_CT_Id");
            int nosendnum = 0;
            nosendnum = dt2.Rows.Count;
            // MER_Count_SMS counts customers with sent and with draft messages together; a
            // customer having both is counted twice. The success and count parameters are not
            // used.
            sm = sm + nosendnum;
            DBClass.ExecuteNonQuery("update Meeting_ReCord set MER_Count_SMS=" + sm + ",MER_NoSendCount="+nosendnum+" where MER_Id=" + activeid + "");
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <returns></returns>
        public static int SelectCount()
        {
            return DBClass.ExcuteIntScalar("select count(*) from Meeting_ReCord where MER_US_Id=" + UserSession.CurrentUser.id + " and MER_Del<>2");
        }

        /// <summary>
        /// 根据活动uid和内容查询插入数据
        /// </summary>
        /// <param name="ct_id"></param>
        /// <param name="activeid"></param>
        /// <returns></returns>
        public static DataTable SelectByCt_IdAndActiveId(int ct_id, int activeid)
        {
            // ct_id is compared with MEM_MER_Id and activeid with MEM_CT_ID, so arguments must be
            // passed in the order this query uses.
            string str = "select MEM_Content,MEM_Type,MEM_Send_Date from Meeting_Message where MEM_MER_Id=" + ct_id + " and MEM_CT_ID=" + activeid + " and MEM_Sendstatus=1 ";
            return DBClass.GetDataTable(str);
        }

        /// <summary>
        /// 批量删除活动
        /// </summary>
        /// <returns></returns>
        public static bool DeleteAll()
        {
            // Moves every campaign of the current user in state 1 to state 2.
            return DBClass.ExeNonQuery("update Meeting_ReCord set MER_Del=2 where MER_Del=1 and MER_US_Id=?", UserSession.CurrentUser.id) > 0;
        }

        /// <summary>
        /// 判断活动是否回收站中
        /// </summary>
        /// <param name="activeid"></param>
        /// <returns></returns>
        public static bool selectByDelorNot(string activeid)
        {
           int id;
           // A non-numeric id counts as not deleted instead of throwing.
           if (!int.TryParse(activeid, out id))
               return false;
           return DBClass.ExcuteIntScalar("select count(*) from Meeting_ReCord where MER_Id=" + id + " and MER_Del=2")>0;
        }

        /// <summary>
        /// 从短信资料中选出的一条短信 插入短信表中
        /// </summary>
        /// <param name="MEM_Id"></param>
        /// <returns></returns>
        public static int SendMessageAgainById(string MEM_Id)
        {
            // MEM_Id must parse as an integer, and the row must exist or Rows[0] throws.
            string sql = "select MEM_Mobile,MEM_Content,MEM_MER_Id,MEM_Send_Date,MEM_CT_Id,MEM_US_Id,MEM_Msgtype,MEM_Msgsmtype,MEM_Type,MEM_Sendstatus,MEM_Timing_Date,MEM_Send_Count,MEM_Del,MEM_Period,MEM_MER_AnswerType,MEM_Create_Date,MEM_IsDraft from Meeting_Message where MEM_Id=" + int.Parse(MEM_Id);
            DataTable dt1 = DBClass.GetDataTable(sql);
            // The values are passed as parameters; the copy gets the current time as its send and
            // create dates and drops MEM_Del, MEM_IsDraft and the old status dates.
            sql = "INSERT INTO [Meeting_Message](MEM_Mobile,MEM_Content,MEM_MER_Id,MEM_Send_Date,MEM_US_Id,MEM_Msgtype,MEM_Msgsmtype,MEM_Type,MEM_Sendstatus,MEM_Timing_Date,MEM_Send_Count,MEM_CT_Id,MEM_Period,MEM_MER_AnswerType,MEM_Create_Date) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            int i = DBClass.ExeNonQuery(sql, dt1.Rows[0]["MEM_Mobile"].ToString(), dt1.Rows[0]["MEM_Content"].ToString(), dt1.Rows[0]["MEM_MER_Id"], System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), UserSession.CurrentUser.id, dt1.Rows[0]["MEM_Msgtype"], dt1.Rows[0]["MEM_Msgsmtype"], dt1.Rows[0]["MEM_Type"], dt1.Rows[0]["MEM_Sendstatus"], dt1.Rows[0]["MEM_Timing_Date"].ToString(), dt1.Rows[0]["MEM_Send_Count"], dt1.Rows[0]["MEM_CT_Id"], dt1.Rows[0]["MEM_Period"].ToString(), dt1.Rows[0]["MEM_MER_AnswerType"].ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The copy is taken to be the current user's newest row, and that id is queued for sending.
            int id = DBClass.ExcuteIntScalar("select max(MEM_Id) from Meeting_Message where MEM_US_Id=?", UserSession.CurrentUser.id);
            SysTaskDAL.Insert_ToTask("Meeting_Message", "MEM_Id", "MEM_US_Id", id);
            return i;
        }
      
        /// <summary>
        /// 短信重发
        /// </summary>
        /// <param name="MEM_Id"></param>
        /// <returns></returns>
        public static int ReSendMessageById(string MEM_Id)
        {
            // Always returns 1; the existing message is queued again and no new row is created.
            int i = 1;

            SysTaskDAL.Insert_ToTask("Meeting_Message", "MEM_Id", "MEM_US_Id", int.Parse(MEM_Id));

            return i;
        }
   }
}
