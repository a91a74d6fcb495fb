/*
 * Business layer for events (activities) that mostly forwards to ActiveDAL, adding a per-user
 * quota check on insert, state codes for listing, an editability test, copy and cut helpers, and a
 * print routine. Add calls SelectCount, which reads the limit from UserSession.CurrentUser, before
 * stamping a new id from ActiveDAL.GetMaxMER_No and the current user id. PrintActive loads one
 * event by id, pulls message lists per reply type through MessageBLL, reshapes each with
 * GetThisDataTable, and passes the tables with their title strings to GridToExcel. Methods that
 * read dt.Rows[0] expect the id to match a row.
 */
using System;
using System.Collections;
using System.Data;
using DAL;
using PublicMethods;
namespace BLL
{
    /// <summary>
    /// 活动业务逻辑处理层
    /// </summary>
    public static class ActiveBLL
    {
        #region 活动查询
        /// <summary>
        /// 根据选中的活动的活动ID和类型查询活动记录表
        /// </summary>
        /// <param name="ct_id">联系人ID（号码ID）</param>
        /// <param name="activeid">活动ID</param>
        /// <returns>DataTable</returns>
        public static DataTable SelectByCt_IdAndActiveId(int ct_id, int activeid)
        {
            return ActiveDAL.SelectByCt_IdAndActiveId(ct_id, activeid);
        }
        /// <summary>
        /// 每次添加的时候都查询是否会超过配置信息
        /// </summary>
        /// <returns></returns>
        public static bool SelectCount()
        {
            // A limit of zero or less means no limit, so the count query is skipped and the add is
            // allowed.
            if (UserSession.CurrentUser.active_Count>0)
            {
                // Strict greater-than: with a limit of 10, a stored count of 10 still passes and
                // only 11 or more fails.
                if (ActiveDAL.SelectCount() > UserSession.CurrentUser.active_Count)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 活动添加
        /// <summary>
        /// 添加活动记录,返回活动记录ID
        /// </summary>
        /// <param name="hs"></param>
        /// <returns></returns>
        public static int Add(Hashtable hs)
        {
            // The quota check comes first; when it fails nothing is written and 0 is returned, so
            // callers must treat 0 as a refused add.
            if (SelectCount())
            {
                // The key comes from ActiveDAL.GetMaxMER_No and the owner is the logged-in user;
                // any values the caller put under these two keys are overwritten.
                hs["MER_Id"] = ActiveDAL.GetMaxMER_No();
                hs["MER_US_Id"] = UserSession.CurrentUser.id;
                return ActiveDAL.Add(hs);
            }
            return 0;
          
        }
        #endregion

        #region 活动删除
        /// <summary>
        /// 活动删除，将Del字段标记为删除
        /// </summary>
        /// <param name="id">活动ID</param>
        /// <returns>bool</returns>
        public static bool Delete(int id)
        {
            return ActiveDAL.Delete(id);
        }
        #endregion

        #region 活动修改

        /// <summary>
        /// 回活动记录id最大的ID
        /// </summary>
        /// <returns>int</returns>
        public static int GetMaxId()
        {
            // The DAL result is turned to text and parsed, so it must be a whole number in Int32
            // range or Convert.ToInt32 throws.
            return Convert.ToInt32(ActiveDAL.GetMaxMER_No().ToString());
        }

        /// <summary>
        /// 根据选中的活动的活动ID和类型查询活动记录表
        /// </summary>
        /// <param name="aid">活动ID</param>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public static DataTable SelectByActiveIdAndType(int aid, int type)
        {
            return null;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetActiveContent(int id)
        {
            // Requires a matching row, since Rows[0] throws on an empty table; the two fields are
            // joined with no separator.
            DataTable dt = SelectById(id);
            return dt.Rows[0]["MER_Desc"].ToString() + dt.Rows[0]["MER_AnswerAndBlessing"].ToString();
        }
        /// <summary>
        /// 将修改的活动记录更新到活动记录表中
        /// </summary>
        /// <param name="id">活动ID</param>
        /// <param name="hs">要修改的字段名与对应值</param>
        /// <returns>bool</returns>
        public static bool Update(Hashtable hs, int id)
        {
            return ActiveDAL.Update(hs,id);
        }

        /// <summary>
        /// 查询正在进行的活动
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectActiveOngoing()
        {
            // State 0 lists ongoing events; the next two methods use 1 for expired and 2 for
            // deleted.
            return ActiveDAL.SelectByState(0);
        }
        /// <summary>
        /// 查询过期的活动
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectActiveExprired()
        {
            return ActiveDAL.SelectByState(1);
        }
        /// <summary>
        /// 查询删除的活动
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectActiveDel()
        {
            return ActiveDAL.SelectByState(2);
        }
        /// <summary>
        /// 根据活动ID 查询活动
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable SelectById(int id)
        {
            return ActiveDAL.SelectById(id);
        }
        /// <summary>
        /// 修改活动状态
        /// </summary>
        /// <param name="id"></param>
        public static bool UpdateState(int id, int starte)
        {
            return ActiveDAL.UpdateState(id, starte);
        }
        /// <summary>
        /// 判断是否可编辑
        /// </summary>
        /// <returns></returns>
        public static bool IsUpdate(int id)
        {
            bool re;
            // Any positive count makes the event non-editable; only zero gives true.
            int count = ActiveDAL.IsUpdate(id);
            if (count > 0)
            {
                re = false;
            }
            else
            {
                re = true;
            }
            return re;
        }
        /// <summary>
        /// 活动打印
        /// </summary>
        public static void PrintActive(int activeId)
        {
           
            string strBatchInfo = "";
            ArrayList arrayList = new ArrayList();
            GridToExcel gridToExcel = new GridToExcel();
            // Title slots: slot 0 receives the combined batch text at the end, slots 1 to 3 the
            // fixed lists, and slots from 4 the optional reply lists.
            string[] strsTitle = { "title1","title2","title3","title4","title5","title6","title7","title8",};
            string[] strsTableNames = { "序号", "姓名", "手机", "性别" };
            string[] quicText = { "序号", "姓名", "签到", "备注" };
            DataTable jtableActive = ActiveBLL.SelectById(activeId);

            //活动名称
            String activeName = jtableActive.Rows[0]["MER_Name"].ToString();
            //活动发送总数
            string activeCountSMS = jtableActive.Rows[0]["MER_Count_SMS"].ToString();
            //活动成功回复状态
            string manageConfirm;//成功短语
            manageConfirm = jtableActive.Rows[0]["MER_Confirm"].ToString();
            //活动成功回复总数
            String activeCountConfirm;//成功回复条数
            activeCountConfirm = jtableActive.Rows[0]["MER_ConfirmCount"].ToString();
            //活动拒绝回复状态
            string manageNoConfirm;//拒绝短语
            manageNoConfirm = jtableActive.Rows[0]["MER_NoConfirm"].ToString();
            //活动拒绝问题总数
            String activeCountNoConfirm;//拒绝回复条数
            activeCountNoConfirm = jtableActive.Rows[0]["MER_NoConfirmCount"].ToString();
            //活动勿扰回复状态
            string manageNoDisturb;//勿扰短语
            manageNoDisturb = jtableActive.Rows[0]["MER_NoDisturb"].ToString();
            //活动勿扰总数
            String activeCountNoDisturb;//勿扰回复条数
            activeCountNoDisturb = jtableActive.Rows[0]["MER_NoDisturbCount"].ToString();
            //活动，未发送短信总数
            string activeCountNoSend;
            activeCountNoSend = jtableActive.Rows[0]["MER_NoSendCount"].ToString();

            //活动信息
            string activeMessageAll = "未回复短信列表";//活动信息总数
            // The unreplied count is what remains of the sent total after confirmations, refusals,
            // do-not-disturb replies and unsent messages: 100 sent minus 30, 10, 5 and 5 leaves
            // 50. Each field must parse as an integer, and a DBNull field becomes an empty string,
            // which Convert.ToInt32 rejects.
            int activeMessageCount = Convert.ToInt32(activeCountSMS)-
                Convert.ToInt32(activeCountConfirm)-
                Convert.ToInt32(activeCountNoConfirm)-
                Convert.ToInt32(activeCountNoDisturb)-
                Convert.ToInt32(activeCountNoSend);
            //待发送活动信息
            string activeMessageNoSend = "未发送短信列表";//未发送短信标题
            //活动信息总数
            int tableCount=4;



            //活动名称标题
            strBatchInfo += activeName;
            // The check mark separates sections in strBatchInfo, which later becomes title slot 0.
            strBatchInfo += "√";
            // The name section has no table, so a null keeps arrayList positions aligned with the
            // sections.
            arrayList.Add(null);

            //待发送短信列表
            strsTitle[1] = "待发送短信列表（0）";
            strBatchInfo += "待发送短信列表（0）";
            strBatchInfo += "√";
            // Pending messages use type code 0, and their label always shows a count of 0 rather
            // than a stored count.
            arrayList.Add(GetThisDataTable(MessageBLL.GetMessageByActiveIdByTypeByKey(activeId, 0, "待发送短信列表")));

            //未发送短信列表
            strsTitle[2] = activeMessageNoSend + "（" + activeCountNoSend + "）";
            strBatchInfo += activeMessageNoSend;
            strBatchInfo += "（" + activeCountNoSend + "）";
            strBatchInfo += "√";
            // Unsent messages use type code -2 together with the stored MER_NoSendCount.
            arrayList.Add(GetThisDataTable(MessageBLL.GetMessageByActiveIdByTypeByKey(activeId, -2, "未发送短信列表")));

            // The unreplied list uses type code -1 with the count derived above.
            strBatchInfo += activeMessageAll;
            strBatchInfo += "（" + activeMessageCount + "）";
            strBatchInfo += "√";
            //未回复问题
            arrayList.Add(GetThisDataTable(MessageBLL.GetMessageByActiveIdByTypeByKey(activeId, -1, "未回复短信列表")));
            strsTitle[3] = (activeMessageAll + "（" + activeMessageCount + "）");

              //发送成功简讯
              if (manageConfirm != "")
            {
                // Optional reply lists are added only when the event defines a reply phrase; each
                // takes the next free title slot, so with all three present they fill slots 4, 5
                // and 6. Confirmations use type code 1.
                strsTitle[tableCount] = manageConfirm + "（" + activeCountConfirm + "）";
                tableCount++;
                strBatchInfo += manageConfirm;
                strBatchInfo += "（" + activeCountConfirm + "）";
                strBatchInfo += "√";
                arrayList.Add(GetThisDataTable(MessageBLL.GetMessageByActiveIdByTypeByKey(activeId, 1, manageConfirm)));
            }


            //发送拒绝简讯
            if (manageNoConfirm != "")
            {
                // Refusals use type code 2, with the phrase itself as the lookup key.
                strsTitle[tableCount] = manageNoConfirm + "（" + activeCountNoConfirm + "）";
                tableCount++;
                strBatchInfo += manageNoConfirm;
                strBatchInfo += "（" + activeCountNoConfirm + "）";
                strBatchInfo += "√";
                arrayList.Add(GetThisDataTable(MessageBLL.GetMessageByActiveIdByTypeByKey(activeId, 2, manageNoConfirm)));
            }
            //勿扰
            if (manageNoDisturb != "")
            {
                // Do-not-disturb replies use type code 3; tableCount is not advanced after this
                // last optional list.
                strsTitle[tableCount] = manageNoDisturb + "（" + activeCountNoDisturb + "）";
                strBatchInfo += manageNoDisturb;
                strBatchInfo += "（" + activeCountNoDisturb + "）";
                strBatchInfo += "√";
                arrayList.Add(GetThisDataTable(MessageBLL.GetMessageByActiveIdByTypeByKey(activeId, 3, manageNoDisturb)));
            }

            // Slot 0 is filled last because strBatchInfo is complete only after all optional
            // sections are appended.
            strsTitle[0] = strBatchInfo;
            gridToExcel.PrintTemp(arrayList, strsTitle, strsTableNames,false);
        }
        #region 打印获取列表值
        /// <summary>
        /// 打印获取列表值
        /// </summary>
        /// <param name="jtableds"></param>
        /// <returns></returns>
        public static DataTable GetThisDataTable(DataTable jtableds)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("序号", typeof(string));
            dataTable.Columns.Add("姓名", typeof(string));
            dataTable.Columns.Add("手机", typeof(string));
            dataTable.Columns.Add("性别", typeof(string));
            // Rows are numbered from 1 in the sequence column; an empty source gives the four
            // columns with no rows.
            for (int i = 0; i < jtableds.Rows.Count; i++)
            {
                DataRow datarow = dataTable.NewRow();
                datarow["序号"] = Convert.ToString(i + 1);
                datarow["姓名"] = jtableds.Rows[i]["CT_Name"];
                datarow["手机"] = jtableds.Rows[i]["MEM_Mobile"];
                datarow["性别"] = jtableds.Rows[i]["CT_Sex"];
                dataTable.Rows.Add(datarow);
            }
            return dataTable;
        }
        /// <summary>
        /// 打印获取列表值
        /// </summary>
        /// <param name="jtableds"></param>
        /// <returns></returns>
        public static DataTable GetThisDataTable(DataTable jtableds, string typeBao)
        {
            DataTable dataTable = new DataTable();

            // Only the sign-in sheet layout is built; any other typeBao returns a table with no
            // columns and no rows.
            if (typeBao == "签到表")
            {
                dataTable.Columns.Add("序号", typeof(string));
                dataTable.Columns.Add("姓名", typeof(string));
                dataTable.Columns.Add("签到", typeof(string));
                dataTable.Columns.Add("备注", typeof(string));
                for (int i = 0; i < jtableds.Rows.Count; i++)
                {
                    DataRow datarow = dataTable.NewRow();
                    datarow["序号"] = Convert.ToString(i + 1);
                    datarow["姓名"] = jtableds.Rows[i]["CT_Name"];
                    // Sign-in and remark cells are left empty; only the name comes from the source
                    // row.
                    datarow["签到"] = "";
                    datarow["备注"] = "";
                    dataTable.Rows.Add(datarow);
                }
            }
            return dataTable;
        }
        #endregion
        #endregion
        /// <summary>
        /// 活动复制
        /// </summary>
        /// <param name="CopyActiveId">id</param>
        /// <param name="tt">是否复制联系人t1 复制t2 不复制</param>
        public static void Copy(string CopyActiveId, string tt)
        {
            // The source event must exist, and the id text must parse as an integer.
            DataTable dt = SelectById(Convert.ToInt32(CopyActiveId));
            Hashtable hs = new Hashtable();
            // The copy gets a fresh key from GetMaxMER_No but keeps the source owner and creation
            // date; unlike Add, no quota check runs.
            hs["MER_Id"] =ActiveDAL.GetMaxMER_No();
            hs["MER_Name"] = dt.Rows[0]["MER_Name"].ToString();
            hs["MER_Desc"] = dt.Rows[0]["MER_Desc"].ToString();
            hs["MER_Address"] = dt.Rows[0]["MER_Address"].ToString();
            hs["MER_Meet_Date"] = dt.Rows[0]["MER_Meet_Date"].ToString();
            hs["MER_End_Date"] = dt.Rows[0]["MER_End_Date"].ToString();
            hs["MER_US_Id"] = dt.Rows[0]["MER_US_Id"].ToString();
            hs["MER_Create_Date"] = dt.Rows[0]["MER_Create_Date"].ToString();
          //联系人相关业务
            if (tt == "t1")
            {
                // tt selects the MER_Del flag: "t1" stores 0 and any other value stores 1.
                hs["MER_Del"] = 0;
            }
            else
            {
                hs["MER_Del"] = 1;
            }
            int ISInteract = 1;
            // Boolean columns arrive as "True"/"False" text; only the exact text "False" maps to
            // 0, and anything else, an empty DBNull value included, maps to 1.
            if (dt.Rows[0]["MER_ISInteract"].ToString() == "False")
            {
                ISInteract = 0;
            }
             else
            {
                ISInteract = 1;
            }
            hs["MER_ISInteract"] = ISInteract;//是否有短信互动
            hs["MER_Answer"] = dt.Rows[0]["MER_Answer"].ToString();

            //活动类型
            hs["MER_Type"] = dt.Rows[0]["MER_Type"].ToString();

            // Same text-to-flag mapping as MER_ISInteract.
            int MER_Sync = 1;//是否同步服务器
            if (dt.Rows[0]["MER_Sync"].ToString() == "False")
            {
                MER_Sync = 0;
            }
            else
            {
                MER_Sync = 1;
            }
            hs["MER_Sync"] = MER_Sync;

            hs["MER_AnswerType"] = dt.Rows[0]["MER_AnswerType"].ToString();//问题类型
            hs["MER_Blessing"] =  dt.Rows[0]["MER_Blessing"].ToString();//短信息
            hs["MER_AnswerAndBlessing"] = dt.Rows[0]["MER_AnswerAndBlessing"].ToString();
            hs["MER_Confirm"] = dt.Rows[0]["MER_Confirm"].ToString();//成功短语回答
            hs["MER_NoConfirm"] = dt.Rows[0]["MER_NoConfirm"].ToString();//拒绝短语回答
            hs["MER_NoDisturb"] = dt.Rows[0]["MER_NoDisturb"].ToString();//请勿打扰短语回答
            // The result of ActiveDAL.Add is not returned to the caller.
            ActiveDAL.Add(hs);

        }
        /// <summary>
        /// 活动剪切
        /// </summary>
        /// <param name="CutActiveId">id</param>
        /// <param name="tt">是否剪切联系人 t1待发送 t2发送中 t3已过期</param>
        /// <param name="ttc">所剪切对象的状态 0进行中1已过期</param>
        public static void Cut(string CutActiveId, string tt, string ttc)
        {
            // ttc chooses the new state: "t1" gives 0, "t2" gives 1, and any other value keeps the
            // default 1.
            int MER_State = 1;
            if (ttc == "t1")
            {
                MER_State = 0;
            }
            if (ttc == "t2")
            {
                MER_State = 1;
            }

            // Cutting is carried out purely as a state change through UpdateState.
            UpdateState(Convert.ToInt32(CutActiveId),MER_State);

        }
        /// <summary>
        /// 自动删除活动
        /// </summary>
        /// <returns></returns>
        public static bool DeleteAll()
        {
            return ActiveDAL.DeleteAll();
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        /// <returns></returns>
        public static bool selectByDelorNot(string activeid)
        {
            return ActiveDAL.selectByDelorNot(activeid);
        }
        /// <summary>
        /// 发送提示短信
        /// </summary>
        /// <param name="MEM_Id"></param>
        /// <returns></returns>
        public static int SendMessageAgainById(string MEM_Id)
        {
            return ActiveDAL.SendMessageAgainById(MEM_Id);
        }
        /// <summary>
        /// 需要重新发送
        /// </summary>
        /// <param name="MEM_Id"></param>
        /// <returns></returns>
        public static int ReSendMessageById(string MEM_Id)
        {
            return ActiveDAL.ReSendMessageById(MEM_Id);
        }
    }
}
