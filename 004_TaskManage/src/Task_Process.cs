/*
 * Moves data between the local Access database, through DB_Process, and a remote service reached
 * through SendMsgInfo. The upload methods walk a DataTable row by row: each row is sent, a
 * successful send is recorded locally (as an id in one of the Temp_Table tables or as a Sync
 * flag), and the thread sleeps before the next row. GetSMS_Answer pulls incoming replies, stores
 * each one as a type-1 Meeting_Message row and moves the confirm, decline and no-disturb counters
 * of the referenced activity. The remaining methods wrap single remote calls, some of them with
 * retries. All of them read the user id, send delay and point balance from
 * PublicMethods.UserSession.CurrentUser.
 */
using System;
using System.Data;
using System.Globalization;

namespace Task_Manage
{
    public static class Task_Process
    {  
        /// <summary>
        /// 增加通讯录信息
        /// </summary>
        /// <param name="tb"></param>
        public static void AddContact_Process(DataTable tb)
        {            
            //如果已经非线程联机状态，退出
            if (PublicMethods.UserSession.CurrentUser.ISConect == 1)
            {
                // When ISConect is 1, nothing is sent; Add_SMS makes the same check, but the other
                // upload methods do not.
                return;
            }
            //遍历联系人信息
            int int_CanSend;
            string sSql="";

            foreach (DataRow dr in tb.Rows)
            {
                //发送通讯录信息到远端
                int_CanSend = SendMsgInfo.UserInfo1(dr);
                // A non-zero result counts as a successful send. For example, CT_Id 12 with user
                // id 3 writes VALUES ('Contact_Info',12,3) to Temp_Table.
                if (int_CanSend !=0)
                {
                    //往临时表写信息ID
                    sSql = "INSERT INTO Temp_Table (TET_tbname,TET_number,TET_US_Id) VALUES ('Contact_Info'," + dr["CT_Id"].ToString() + "," + PublicMethods.UserSession.CurrentUser.id + ")";
                    DB_Process.ExeNonQuery(sSql);
                }
                //睡眠
                System.Threading.Thread.Sleep(PublicMethods.UserSession.CurrentUser.Send_Person);
            }
        }

        /// <summary>
        /// 短信上传
        /// </summary>
        /// <param name="tb"></param>
        public static void Add_SMS(DataTable tb)
        {
            //如果已经非线程联机状态，退出
            if (PublicMethods.UserSession.CurrentUser.ISConect == 1)
            {
                return;
            }
            if (tb == null)
            {
                return;
            }
            //遍历短信息
            int ERR;
            string sSql = "";
            foreach (DataRow dr in tb.Rows)
            {
                //发送短信息到远端
                ERR = SendMsgInfo.SMSSendMessage(dr,tb.Rows.Count);
                // A non-zero result is recorded in Temp_Table1 under 'Meeting_Message', using the
                // row's MEM_Id.
                if (ERR != 0)
                {
                    //往临时表写信息ID
                    sSql = "INSERT INTO Temp_Table1 (TET_tbname,TET_number,TET_US_Id) VALUES ('Meeting_Message'," + dr["MEM_Id"].ToString() + "," + PublicMethods.UserSession.CurrentUser.id + ")";
                    DB_Process.ExeNonQuery(sSql);
                }
                //睡眠
                System.Threading.Thread.Sleep(20);
            }
        }
        /// <summary>
        /// 活动上传
        /// </summary>
        /// <param name="tb"></param>
        public static void Add_Active(DataTable tb)
        {
            if (tb == null)
            {
                return;
            }
            //遍历活动信息
            int int_CanSend;
            string sSql = "";
            foreach (DataRow dr in tb.Rows)
            {
                //发送活动到远端
                int_CanSend = SendMsgInfo.UserInfo(dr);
                if (int_CanSend !=0)
                {
                    //往临时表写信息ID
                    sSql = "INSERT INTO Temp_Table2 (TET_tbname,TET_number,TET_US_Id) VALUES ('Meeting_ReCord'," + dr["MER_Id"].ToString() + "," + PublicMethods.UserSession.CurrentUser.id + ")";
                    DB_Process.ExeNonQuery(sSql);
                }
                //睡眠
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 提醒上传
        /// </summary>
        /// <param name="tb"></param>
        public static void Add_Task(DataTable tb)
        {
            if (tb == null)
            {
                return;
            }
            //遍历提醒信息
            int int_CanSend;
            string sSql = "";
            foreach (DataRow dr in tb.Rows)
            {
                //发送提醒到远端
                int_CanSend = SendMsgInfo.Send_TaskTS(dr);
                // Here a result of 0 is what records the row in Temp_Table3, the opposite of the
                // other upload methods, which record on a non-zero result.
                if (int_CanSend == 0)
                {
                    //往临时表写信息ID
                    sSql = "INSERT INTO Temp_Table3 (TET_tbname,TET_number,TET_US_Id) VALUES ('Task'," + dr["TA_Id"].ToString() + "," + PublicMethods.UserSession.CurrentUser.id + ")";
                    DB_Process.ExeNonQuery(sSql);
                }
                //睡眠
                System.Threading.Thread.Sleep(20);
            }
        }
        /// <summary>
        /// 修改通讯录信息
        /// </summary>
        /// <param name="tb"></param>
        public static void UPContact_Process(DataTable tb)
        {
            if (tb == null)
            {
                return;
            }
            //遍历联系人信息
            int int_CanSend;
            string sSql = "";

            foreach (DataRow dr in tb.Rows)
            {
                //发送通讯录信息到远端
                int_CanSend = SendMsgInfo.EditCusInfo(dr);
                // A non-zero result marks the contact as synced with CT_Sync = True, instead of
                // writing to a temp table.
                if (int_CanSend !=0)
                {
                    //修改联系人成功
                    sSql = "UPDATE Contact_Info SET CT_Sync= True WHERE CT_Id=" + dr["CT_Id"].ToString();
                    DB_Process.ExeNonQuery(sSql);
                }
                //睡眠
                System.Threading.Thread.Sleep(PublicMethods.UserSession.CurrentUser.Send_Person);
            }
        }

        /// <summary>
        /// 修改活动信息
        /// </summary>
        /// <param name="tb"></param>
        public static void UPActive_Process(DataTable tb)
        {
            if (tb == null)
            {
                return;
            }
            //遍历活动信息
            int int_CanSend;
            string sSql = "";

            foreach (DataRow dr in tb.Rows)
            {
                //发送活动信息到远端
                int_CanSend = SendMsgInfo.Update_Meet(dr);
                // A non-zero result marks the activity as synced with MER_Sync = True.
                if (int_CanSend !=0)
                {
                    //修改活动成功
                    sSql = "UPDATE Meeting_ReCord SET MER_Sync= True WHERE MER_Id=" + dr["MER_Id"].ToString();
                    DB_Process.ExeNonQuery(sSql);
                }
                //睡眠
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 删除提醒信息
        /// </summary>
        /// <param name="tb"></param>
        public static void Del_Task(DataTable tb)
        {
            if (tb == null)
            {
                return;
            }
            //遍历提醒信息
            int int_CanSend;

            // Each remote delete result is discarded, and nothing local is written or marked,
            // whether or not the delete succeeded.
            foreach (DataRow dr in tb.Rows)
            {
                //删除远端提醒
                int_CanSend = SendMsgInfo.Del_TaskTS(dr);
            }
        }
        /// <summary>
        /// 获取短信息自动应答
        /// </summary>
        public static void GetSMS_Answer()
        {
            //从远端获取数据
            DataTable tb = SendMsgInfo.ReceiveMsg(PublicMethods.UserSession.CurrentUser.id.ToString());
            //如果为空，退出----常规情况
            if (tb == null)
            {
                return;
            }
            string sSql="";
            string tempANSWER = "";
                //遍历短信息
                foreach (DataRow dr in tb.Rows)
                {
                    //减1点
                    PublicMethods.UserSession.CurrentUser.Point=PublicMethods.UserSession.CurrentUser.Point-1;
                    tempANSWER = dr["MEM_Content"].ToString();
                    //属性默认值为0
                    string ActiveId = "0";
                    string ContactId = "0";
                    string AnswerType = "";
                    int ANS_NO1 = -1;
                    int ANS_NO2 = -1;
                    int ANS_NO3 = -1;

                    // The digits can sit anywhere in the text, and more than one can match. For
                    // example, "12" sets both ANS_NO1 and ANS_NO2.
                    ANS_NO1 = tempANSWER.IndexOf('1');
                    ANS_NO2 = tempANSWER.IndexOf('2');
                    ANS_NO3 = tempANSWER.IndexOf('3');

                    //如果有活动Id-----外部应答短信
                    if (dr["MEM_MER_Id"].ToString() != "")
                    {
                        // ToIdLiteral throws on non-numeric text. The exception leaves
                        // GetSMS_Answer and stops the remaining rows.
                        ActiveId = ToIdLiteral(dr["MEM_MER_Id"].ToString());
                        sSql = "SELECT MER_AnswerType FROM Meeting_ReCord WHERE MER_Id=" + ActiveId;
                        DataTable dtRecord = DB_Process.GetDataTable(sSql);
                        if (dtRecord.Rows.Count > 0)
                            AnswerType = dtRecord.Rows[0]["MER_AnswerType"].ToString();     
                        else//活动不在本地表中：回复不带活动保存（ActiveId 0），不计数
                            ActiveId = "0";
                    }
                    // An activity that expects a typed answer ignores a reply containing none of
                    // 1, 2 or 3. Such a reply is stored with ActiveId "0", so it is never counted.
                    if (AnswerType != "" && ANS_NO1 < 0 && ANS_NO2 < 0 && ANS_NO3 < 0)//只要填了MER_AnswerType  但是回复的不是1,2.3
                        ActiveId = "0";
                    if (dr["MEM_CT_Id"].ToString() != "")
                        ContactId = ToIdLiteral(dr["MEM_CT_Id"].ToString());

                    //如果1方信息表中存在记录，则修改，否则新加记录
                    sSql = "SELECT MEM_Content FROM Meeting_Message WHERE MEM_MER_Id=" + ActiveId + " AND MEM_CT_Id=" + ContactId + " AND MEM_Type=1";
                    string strContent = sSql;
                    DataTable dt = DB_Process.GetDataTable(strContent);
                    //如果已经存在回复数据, 修改
                    if ((GetCountByActIdByUserId(dr["MEM_MER_Id"].ToString(), dr["MEM_CT_Id"].ToString()) == true) && ActiveId != "0")
                    {
                        // Single quotes in the reply text are doubled, so the text stays inside
                        // the Access string literal. The send date is the local time of
                        // processing.
                        sSql = "update Meeting_Message set MEM_Content='" + dr["MEM_Content"].ToString().Replace("'", "''") + "',MEM_Send_Date='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where MEM_Type=1 and MEM_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and MEM_CT_Id=" + ContactId + " and MEM_MER_Id=" + ActiveId;
                    }
                    else
                    {
                        //如果不存在回复,新增
                        sSql = "insert into Meeting_Message(MEM_Mobile,MEM_Content,MEM_CT_Id,MEM_MER_Id,MEM_Send_Date,MEM_US_Id,MEM_Type) values('" + dr["MEM_Mobile"].ToString().Replace("'", "''") + "','" + dr["MEM_Content"].ToString().Replace("'", "''") + "'," + ContactId + "," + ActiveId + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + PublicMethods.UserSession.CurrentUser.id + ",1)";
                        
                    }
                    DB_Process.ExeNonQuery(sSql);    
                    //如果是活动消息
                    if (ActiveId != "0")
                    {
                        //取得活动信息
                        sSql = "SELECT MER_ConfirmCount,MER_NoConfirmCount,MER_NoDisturbCount,MER_Count_SMS FROM Meeting_ReCord WHERE MER_Id=" + ActiveId;
                        // Rows[0] exists, because a non-zero ActiveId was only kept after the
                        // activity was found above. An empty counter field makes Convert.ToInt32
                        // throw.
                        DataTable tb1 = DB_Process.GetDataTable(sSql);

                        int n1 = Convert.ToInt32(tb1.Rows[0]["MER_ConfirmCount"].ToString());
                        int n2 = Convert.ToInt32(tb1.Rows[0]["MER_NoConfirmCount"].ToString());
                        int n3 = Convert.ToInt32(tb1.Rows[0]["MER_NoDisturbCount"].ToString());

                        string strOldContent = "";
                        if (dt.Rows.Count > 0)
                            strOldContent = dt.Rows[0]["MEM_Content"].ToString();

                        //如果存在旧记录回复，修改活动统计数
                        if (dt.Rows.Count > 0)
                        {
                            // These three checks are independent ifs, unlike the else-if chain
                            // used for a first reply, so a reply containing several digits runs
                            // several branches. Each branch starts from the n values read once
                            // above.
                            if (dr["MEM_Content"].ToString().IndexOf('1') >= 0 && AnswerType.Trim() != "")
                            {
                                if (strOldContent.IndexOf('1') >= 0)
                                {
                                    // The old and new answers are both confirm, so the count is
                                    // written back unchanged.
                                    sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + n1 + " WHERE  MER_Id=" + ActiveId;
                                }
                                else if (strOldContent.IndexOf('2') >= 0) //不参加变为参加
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + (n1 + 1) + ",MER_NoConfirmCount=" + (n2 - 1) + " WHERE  MER_Id=" + ActiveId;
                                }
                                else if (strOldContent.IndexOf('3') >= 0) //不接受变为参加
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + (n1 + 1) + ",MER_NoDisturbCount=" + (n3 - 1) + " WHERE  MER_Id=" + ActiveId;
                                }
                                DB_Process.ExeNonQuery(sSql);
                            }
                            if (dr["MEM_Content"].ToString().IndexOf('2') >= 0 && AnswerType.Trim() != "")
                            {
                                if (strOldContent.IndexOf('1') >= 0)//紧安排变为不安排
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + (n1 - 1) + ",MER_NoConfirmCount=" + (n2 + 1) + " WHERE  MER_Id=" + ActiveId;
                                }
                                else if (strOldContent.IndexOf('2') >= 0)
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_NoConfirmCount=" + n2 + " WHERE  MER_Id=" + ActiveId;
                                }
                                else if (strOldContent.IndexOf('3') >= 0)
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_NoConfirmCount=" + (n2 + 1) + ",MER_NoDisturbCount=" + (n3 - 1) + " WHERE  MER_Id=" + ActiveId;
                                }
                                 DB_Process.ExeNonQuery(sSql);
                            }
                            // Each old-answer test checks '1' first, then '2', then '3', so an old
                            // reply such as "21" is treated as a confirm.
                            if (dr["MEM_Content"].ToString().IndexOf('3') >= 0 && AnswerType.Trim() != "")
                            {
                                if (strOldContent.IndexOf('1') >= 0)
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + (n1 - 1) + ",MER_NoDisturbCount=" + (n3 + 1) + " WHERE  MER_Id=" + ActiveId;
                                }
                                else if (strOldContent.IndexOf('2') >= 0)
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_NoDisturbCount=" + (n3 + 1) + ",MER_NoConfirmCount=" + (n2 - 1) + " WHERE  MER_Id=" + ActiveId;
                                }
                                else if (strOldContent.IndexOf('3') >= 0)
                                {
                                    sSql = "UPDATE Meeting_ReCord SET MER_NoDisturbCount=" + n3 + " WHERE  MER_Id=" + ActiveId;
                                }
                                DB_Process.ExeNonQuery(sSql);
                            }
                        }
                        else//第一次回复，增加活动统计数
                        {
                            // For a first reply, only the first matching digit in the order 1, 2,
                            // 3 is counted. For example, "32" adds one no-confirm and no
                            // no-disturb.
                            if (dr["MEM_Content"].ToString().IndexOf('1') >= 0 && AnswerType.Trim() != "")
                            {
                                sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + (n1 + 1) + " WHERE  MER_Id=" + ActiveId;
                                DB_Process.ExeNonQuery(sSql);
                            }
                            else if (dr["MEM_Content"].ToString().IndexOf('2') >= 0 && AnswerType.Trim() != "")
                            {
                                sSql = "UPDATE Meeting_ReCord SET MER_NoConfirmCount=" + (n2 + 1) + " WHERE  MER_Id=" + ActiveId;
                                DB_Process.ExeNonQuery(sSql);
                            }
                            else if (dr["MEM_Content"].ToString().IndexOf('3') >= 0 && AnswerType.Trim() != "")
                            {
                                sSql = "UPDATE Meeting_ReCord SET MER_NoDisturbCount=" + (n3 + 1) + " WHERE  MER_Id=" + ActiveId;
                                DB_Process.ExeNonQuery(sSql);
                            }
                            else if (AnswerType.Trim() == "")
                            {
                                sSql = "UPDATE Meeting_ReCord SET MER_ConfirmCount=" + (n1 + 1) + " WHERE  MER_Id=" + ActiveId;
                                DB_Process.ExeNonQuery(sSql);
                            }
                        }
                    }
            }            
        }
        /// <summary>
        /// 判断是否已经回复
        /// </summary>
        /// <param name="actid">活动ID</param>
        /// <param name="userid">通讯录ID</param>
        /// <returns>true为已回复</returns>
        private static bool GetCountByActIdByUserId(string actid, string userid)
        {
            // An empty id becomes "0", which matches replies stored without an activity or
            // contact.
            string strAID = "0";
            string strUID = "0";
            if (!string.IsNullOrEmpty(actid))
                strAID = ToIdLiteral(actid);
            if (!string.IsNullOrEmpty(userid))
                strUID = ToIdLiteral(userid);
            bool bl = false;
            string strSQL = "select count(1) from Meeting_Message where  MEM_Type=1 and MEM_US_Id=" + PublicMethods.UserSession.CurrentUser.id + " and MEM_CT_Id=" + strUID + " and MEM_MER_Id=" + strAID;
            DataTable tb = DB_Process.GetDataTable(strSQL);
            // count(1) always returns exactly one row, so Rows[0][0] is safe to read.
            int count = Convert.ToInt32(tb.Rows[0][0].ToString());
            if (count > 0)
            {
                bl = true;
            }
            else
            {
                bl = false;
            }
            return bl;
        }

        /// <summary>
        /// 将ID文本转换为数字形式
        /// </summary>
        private static string ToIdLiteral(string value)
        {
            // NumberStyles.Integer accepts surrounding whitespace and a leading sign. For example,
            // " 0042" becomes "42". Non-numeric text or a value beyond the long range throws, so
            // only a plain number reaches the SQL text.
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 获取系统节日短信
        /// </summary>
        public static void GetSys_SMS(int  Max_Id)
        {
            string RES_Sys_Id="";
            string RES_Name="";
            string RES_Content="";
            string RES_Type="";
            string RES_Date="";
            string sSql="";
            //从系统获取数据
            while (true)
            {
                DataTable tb = SendMsgInfo.FestivalsInfo(Max_Id.ToString());
                if (tb == null)
                {
                    return;
                }
                 
                // A non-null table with zero rows makes Rows[0] throw.
                RES_Sys_Id = tb.Rows[0]["RES_Sys_Id"].ToString().Trim();

                RES_Name = tb.Rows[0]["RES_Name"].ToString();
                RES_Content = tb.Rows[0]["RES_Content"].ToString();
                RES_Type = tb.Rows[0]["RES_Type"].ToString();
                RES_Date = tb.Rows[0]["RES_Create_Date"].ToString();
                if (RES_Sys_Id == "" || RES_Sys_Id == null)
                {
                    return;
                }
                RES_Sys_Id = ToIdLiteral(RES_Sys_Id);
                // The stored RES_Create_Date is the local insert time; the remote creation date
                // goes only into the Task_Info row below.
                sSql = "INSERT INTO Recommend_SMS (RES_Sys_Id,RES_Name,RES_Content,RES_Type,RES_Create_Date,RES_US_Id) VALUES (" + RES_Sys_Id + ",'" + RES_Name.Replace("'", "''") + "','" + RES_Content.Replace("'", "''") + "','" + RES_Type.Replace("'", "''") + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + PublicMethods.UserSession.CurrentUser.id + ")";
                DB_Process.ExeNonQuery(sSql);
                //3增加提醒记录
              sSql = "INSERT INTO Task_Info (TAI_Name,TAI_Date,TAI_Send_Date,TAI_Type,TAI_Cycle,TAI_US_Id) VALUES('" + RES_Name.Replace("'", "''") + "','" + RES_Date.Replace("'", "''") + "','" + RES_Date.Replace("'", "''") + "','系统节日','每年'," + PublicMethods.UserSession.CurrentUser.id + ")";
                 DB_Process.ExecuteNonQuery(sSql);
                // An id that fits a long but not an int passes ToIdLiteral and then throws here.
                Max_Id = Convert.ToInt32(RES_Sys_Id);
            }
        }

        /// <summary>
        /// 获取系统点数
        /// </summary>
        public static void GetSys_Point()
        {
            string retStr = SendMsgInfo.GetPoints(PublicMethods.UserSession.CurrentUser.id.ToString(), PublicMethods.UserSession.CurrentUser.uS_Contact_mobile);
            // An empty or null reply leaves Point unchanged; the "0" assigned here is never used.
            if (retStr == "" || retStr == null)
                retStr = "0";
            else
                PublicMethods.UserSession.CurrentUser.Point = Convert.ToInt32(retStr);
        }

        /// <summary>
        /// 获取系统点数消费情况
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSys_Account()
        {
                // The first seven characters of this format are the year-month part, "yyyy-MM", so
                // consumption is requested for the current month.
                DataTable retStr = SendMsgInfo.ConsumptionInfo(PublicMethods.UserSession.CurrentUser.id.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Substring(0,7));               
                    return retStr;
        }

        /// <summary>
        /// 获取系统最新内容
        /// </summary>
        /// <returns></returns>
        public static string  Get_Sys_Info(string  strType)
        {
                 // An empty or null result is retried exactly once, and the second result is
                 // returned as it is.
                 string retStr = SendMsgInfo.GetSys_Set(strType);               
                if (retStr == "" || retStr == null)
                {
                    retStr = SendMsgInfo.GetSys_Set(strType);                 
                }
                    return retStr;
        }
        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="US_Name"></param>
        /// <param name="Old_Pass"></param>
        /// <param name="New_Pass"></param>
        /// <returns></returns>
        public static bool Up_Pass(string US_Name, string Old_Pass, string New_Pass)
        {

               int Ret = SendMsgInfo.UPDATE_Pass(US_Name, Old_Pass, New_Pass);
                    // Only a result of 1 maps to false; every other value, including error codes,
                    // returns true.
                    if (Ret == 1)
                        return false;
                    else
                        return true;
        }
        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <param name="Us_Id"></param>
        /// <returns></returns>
        public static string Get_Machine_No(string Us_Id)
        {
            string strMachine;
                strMachine = SendMsgInfo.GetPriKey(Us_Id);
                    return strMachine;
        }

        /// <summary>
        /// 判断验证用户信息
        /// </summary>
        /// <param name="Us_Name"></param>
        /// <param name="PassWord"></param>
        /// <returns></returns>
        public static DataTable Get_User_Info(string Us_Name, string PassWord)
        {
            // A null result is retried after a 300 ms pause, for up to three attempts. On a
            // non-null result, sendUserInfo is called again and that second result is returned.
            for (int i = 0; i < 3; i++)
            {
                if (SendMsgInfo.sendUserInfo(Us_Name, PassWord) == null)
                {
                    System.Threading.Thread.Sleep(300);
                    continue;
                }
                else//（如果有数据只跑一次）
                    return SendMsgInfo.sendUserInfo(Us_Name, PassWord);
            }
            // After three null results, a fourth call is made, and its result, which may still be
            // null, is returned.
            return SendMsgInfo.sendUserInfo(Us_Name, PassWord);
        }
        /// <summary>
        /// 查看余额
        /// </summary>
        /// <param name="Us_ID"></param>
        /// <returns></returns>
        public static string GetAccount_Info(string Us_ID)
        {
            string strReturn = "";
            // The account is requested up to three times with no pause. The first non-empty answer
            // is returned; otherwise the last empty or null one is.
            for (int i = 0; i < 3; i++)
            {
                strReturn = SendMsgInfo.GetAccount(Us_ID);
                if (string.IsNullOrEmpty(strReturn))//如果取不到就重复3次取
                    continue;
                else//（如果有数据只跑一次）
                    return strReturn;
            }
            return strReturn;
        }

        /// <summary>
        /// 保持连接
        /// </summary>
        /// <param name="Us_Code"></param>
        /// <param name="Ip"></param>
        /// <param name="Port"></param>
        /// <returns></returns>
        public static bool Get_IsLink(string Us_Code, string Ip, string Port)
        {
            // This is a direct pass-through; the remote call alone decides the link state.
            return SendMsgInfo.Get_Link_Type(Us_Code, Ip, Port);
        }
        /// <summary>
        /// 退出通知
        /// </summary>
        /// <param name="US_ID"></param>
        /// <param name="MAC_ID"></param>
        public static void Get_Exit(string US_ID, string MAC_ID)
        {
            SendMsgInfo.Get_Exit(US_ID, MAC_ID);
        }
    }
}
