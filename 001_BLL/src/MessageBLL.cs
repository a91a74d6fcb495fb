/*
 * Builds SMS messages for contacts, queues them, and wraps message queries from MessageDAL. Text
 * comes from a five-slot moban flag array: GetMoBan builds previews and costs, GetMoBan_Send
 * builds stored text, and SetMoBan fills in contact fields and the session user. Contact id lists
 * arrive comma-terminated, such as "5,8,", and their last character is cut off before lookup. The
 * Send overloads check UserSession.CurrentUser.Point and deduct one point per started 70
 * characters before funnelling into InsertMessage. InsertMessage writes one row per contact,
 * updates activity counters and hands the new ids to MessageDAL.AddTask. Save takes the same path
 * as drafts, with no point check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using PublicMethods;
using DAL;
namespace BLL
{
    public static class MessageBLL
    {
        /// <summary>
        /// 初始化所有
        /// </summary>
        public static void MessageInit()
        {
            MessageDAL.MessageInit();
        }


        /// <summary>
        /// 短信模板预览
        /// </summary>
        /// <param name="id_list"></param>
        /// <returns></returns>
        public static string Show(string id_list, string[] moban)
        {
            #region 设置短信模板


            #region 获取模板
            // Message_Moban ends its signature with the 【$CSName】 tag, so this preview matches the
            // text Send(string, ...) uses for cost rather than the stored text.
            string old_moban = GetMoBan(moban);
            #endregion

            #region 根据短信模板及联系人信息得到预览短信内容
            //截取最后一个逗号。
            //截取后如果是空的则会出现No row at position 0.这是一个数据库访问异常
            id_list = id_list.Remove(id_list.Length - 1, 1);


            // id_list must end with a comma: "12,34," becomes "12,34" above, and an empty string
            // makes Remove throw. Only the first returned row is used, so the preview reflects one
            // contact.
            DataTable dt_contact = ContactDAL.SelectByIdList(id_list);
            //个人信息
            string CT_Id = dt_contact.Rows[0]["CT_Id"].ToString();
            // A name equal to the first mobile number counts as no name, so $Name is filled with
            // an empty string.
            string Name;
            if (dt_contact.Rows[0]["CT_Name"].ToString() == dt_contact.Rows[0]["CT_Moblie1"].ToString())
            {
                Name = "";
            }
            else
            {
                Name = dt_contact.Rows[0]["CT_Name"].ToString();
            }

            string Nickname = dt_contact.Rows[0]["CT_Nickname"].ToString();
            string Sex = dt_contact.Rows[0]["CT_Sex"].ToString();
            // A nickname replaces the name and clears Sex, so no title is added. Otherwise a Sex
            // containing 男 becomes 先生, one containing 女 becomes 小姐, and any other value is kept
            // verbatim. Once Sex is set to 先生 the second check cannot match, so a value holding
            // both characters yields 先生.
            if (Nickname.Length > 0)
            {
                Name = Nickname;
                Sex = "";
            }
            else
            {
                if (Sex.Length > 0)
                {
                    if (Sex.IndexOf("男") > -1)
                    {
                        Sex = "先生";
                    }
                    if (Sex.IndexOf("女") > -1)
                    {
                        Sex = "小姐";
                    }
                }
            }

            return SetMoBan(old_moban, Name, Sex);
            #endregion
            #endregion
        }


        /// <summary>
        /// Same preview as the id-list overload but for a single contact id, so no comma is
        /// trimmed. It also reads only row 0 of the lookup.
        /// </summary>
        public static string Show(int Id, string[] moban)
        {
            #region 设置短信模板


            #region 获取模板
            string old_moban = GetMoBan(moban);
            #endregion

            #region 根据短信模板及联系人信息得到预览短信内容


            DataTable dt_contact = ContactDAL.SelectById(Id);
            //个人信息
            string CT_Id = dt_contact.Rows[0]["CT_Id"].ToString();
            string Name;
            if (dt_contact.Rows[0]["CT_Name"].ToString() == dt_contact.Rows[0]["CT_Moblie1"].ToString())
            {
                Name = "";
            }
            else
            {
                Name = dt_contact.Rows[0]["CT_Name"].ToString();
            }

            string Nickname = dt_contact.Rows[0]["CT_Nickname"].ToString();
            string Sex = dt_contact.Rows[0]["CT_Sex"].ToString();
            if (Nickname.Length > 0)
            {
                Name = Nickname;
                Sex = "";
            }
            else
            {
                if (Sex.Length > 0)
                {
                    if (Sex.IndexOf("男") > -1)
                    {
                        Sex = "先生";
                    }
                    if (Sex.IndexOf("女") > -1)
                    {
                        Sex = "小姐";
                    }
                }
            }

            return SetMoBan(old_moban, Name, Sex);
            #endregion
            #endregion
        }


        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="ct_id"></param>
        /// <param name="message_content"></param>
        /// <returns></returns>
        public static int Send(int ct_id, string message_content)
        {
            // Returns -1 when points are short, 0 when the insert returns id 0, and 1 after the
            // new message is queued.
            int state;
            string Contact_Content = message_content + "--" + UserSession.CurrentUser.uS_Contact_name;

            string Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string Timing = "";
            int MsgType = 2;

            // Cost counts the text plus the 【simplename】 tag, but MEM_Content below stores only
            // Contact_Content. (Content.Length + 69) / 70 rounds up, so 70 characters cost 1 point
            // and 71 cost 2.
            string Content = Contact_Content + "【" + UserSession.CurrentUser.simplename + "】";
            //扣除短信条数
            if (UserSession.CurrentUser.Point - (Content.Length + 69) / 70 < 0)
            {
                state = -1;//积分不够
            }
            else
            {
                // Point is reduced before the contact lookup and insert, so a later return of 0
                // leaves the deduction in place.
                UserSession.CurrentUser.Point -= (Content.Length + 69) / 70;
                DataTable dt = ContactBLL.SelectById(ct_id);
                Hashtable hs = new Hashtable();
                // Uses CT_Moblie1 from the first row of the lookup. The row is marked sent at once
                // (Sendstatus 1, MsgType 2), with no activity id and an empty timing.
                hs["MEM_Mobile"] = dt.Rows[0]["CT_Moblie1"].ToString();
                hs["MEM_Content"] = Contact_Content;
                hs["MEM_MER_Id"] = 0;
                hs["MEM_Create_Date"] = Date;
                hs["MEM_Send_Date"] = Date;
                hs["MEM_US_Id"] = UserSession.CurrentUser.id;
                hs["MEM_Msgtype"] = MsgType;
                hs["MEM_Type"] = 0;
                hs["MEM_Sendstatus"] = 1;
                hs["MEM_Timing_Date"] = Timing; ;
                hs["MEM_Send_Count"] = 1;
                hs["MEM_CT_Id"] = ct_id;
                hs["MEM_IsDraft"] = "0";

                //插入短信数据库
                int id = MessageBLL.Add(hs);
                if (id == 0)
                {
                    return 0;//如果不成功返回0
                }
                // AddTask gets the single new id as a string, the same format as the
                // comma-separated id list InsertMessage builds for batches.
                MessageDAL.AddTask(id.ToString());
                state = 1;

            }
            return state;
        }

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="id_list"></param>
        /// <returns></returns>
        public static int Send(string id_list, string timeing, string[] moban)
        {
            int state = 1;

            // Show trims the last character, so a comma is put back after the first id. The cost
            // of that one preview is applied to every recipient.
            string Content = Show(id_list.Split(',')[0] + ",", moban);
            // For a comma-terminated list, Split(',').Length - 1 is the recipient count: "5,8,13,"
            // splits into four parts, giving 3 recipients.
            if (UserSession.CurrentUser.Point - ((Content.Length + 69) / 70) * (id_list.Split(',').Length - 1) < 0)
            {
                return state = -1;//积分不够
            }
            else
            {
                // The four-argument overload repeats the check and does the deduction; its result
                // is ignored, so this overload returns only 1 or -1.
                Send(id_list, timeing, moban, 0);
            }
            return state;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="id_list"></param>
        /// <param name="timeing"></param>
        /// <param name="moban"></param>
        /// <param name="activeid"></param>
        /// <returns></returns>
        public static int Send(string id_list, string timeing, string[] moban, int activeid)
        {
            int state = 1;

            string Content = Show(id_list.Split(',')[0] + ",", moban);
            if (UserSession.CurrentUser.Point - ((Content.Length + 69) / 70) * (id_list.Split(',').Length - 1) < 0)
            {
                state = -1;//积分不够
            }
            else
            {
                // Deducts the whole batch cost before inserting. Activeid 0 is inserted with
                // msgtype 2 and no activity; any other id is inserted with msgtype 1 and that
                // activity.
                UserSession.CurrentUser.Point -= ((Content.Length + 69) / 70) * (id_list.Split(',').Length - 1);
                if (activeid == 0)
                {
                    Send(id_list, timeing, moban, 0, 2);
                }
                else
                {
                    Send(id_list, timeing, moban, activeid, 1);
                }

            }
            return state;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="id_list"></param>
        /// <param name="timeing"></param>
        /// <param name="moban"></param>
        /// <param name="activeid"></param>
        /// <param name="msgtype">根据来源分类，0直接发送，1服务，2活动</param>
        public static void Send(string id_list, string timeing, string[] moban, int activeid, int msgtype)
        {
            // Inserts non-drafts (isDraft 0) with no point check, so a caller that uses this
            // overload directly is not charged.
            InsertMessage(id_list, timeing, moban, activeid, msgtype, 0);
        }

        /// <summary>
        /// 保存草稿
        /// </summary>
        /// <param name="CT_id"></param>
        /// <param name="Timing"></param>
        /// <param name="Content"></param>
        /// <returns></returns>
        public static void Save(string CT_id, string Timing, string[] Content)
        {

            // Saves drafts with no activity, which the overload below inserts as msgtype 2.
            Save(CT_id, Timing, Content, 0);

        }

        /// <summary>
        /// 保存草稿
        /// </summary>
        /// <param name="id_list"></param>
        /// <param name="timeing"></param>
        /// <param name="moban"></param>
        /// <param name="activeid"></param>
        public static void Save(string id_list, string timeing, string[] moban, int activeid)
        {
            // Uses the same msgtype mapping as Send, but with isDraft 1 and no point check or
            // deduction.
            if (activeid == 0)
            {
                InsertMessage(id_list, timeing, moban, 0, 2, 1);
            }
            else
            {
                InsertMessage(id_list, timeing, moban, activeid, 1, 1);
            }
        }

        /// <summary>
        /// 插入短信
        /// </summary>
        /// <param name="id_list"></param>
        /// <param name="timeing"></param>
        /// <param name="moban"></param>
        /// <param name="activeid"></param>
        /// <param name="msgtype"></param>
        /// <param name="isDraft"></param>
        public static void InsertMessage(string id_list, string timeing, string[] moban, int activeid, int msgtype, int isDraft)
        {
            // WhereClum collects the inserted ids as "id," pieces. The four counters are totals
            // for the activity and are written only when activeid is not 0.
            string WhereClum = "";
            string Content = "";
            int linshi_activesms = 0;
            int activesmssend = 0;
            int activesmsfaile = 0;
            int activesmsdraft = 0;
            string MoBan = string.Empty;


            // Drops the trailing comma of the id list; an empty list makes Remove throw.
            id_list = id_list.Remove(id_list.Length - 1, 1);
            DataTable dt_contact = ContactDAL.SelectByIdList(id_list);
            if (dt_contact.Rows.Count > 0)
            {
                for (int i = 0; i < dt_contact.Rows.Count; i++)
                {
                    #region 变量赋值
                    string CT_Id = dt_contact.Rows[i]["CT_Id"].ToString();
                    string Name;
                    if (dt_contact.Rows[i]["CT_Name"].ToString() == dt_contact.Rows[i]["CT_Moblie1"].ToString())
                    {
                        Name = "";
                    }
                    else
                    {
                        Name = dt_contact.Rows[i]["CT_Name"].ToString();
                    }

                    string Nickname = dt_contact.Rows[i]["CT_Nickname"].ToString();
                    string Sex = dt_contact.Rows[i]["CT_Sex"].ToString();


                    // With a nickname and the name-plus-title greeting chosen, the template is
                    // rebuilt with the plain greeting (slot 0 True, slot 1 False, others kept), so
                    // the greeting adds no $Sex. Unlike Show, Sex is not cleared here.
                    if (Nickname.Length > 0)
                    {
                        Name = Nickname;
                        if (moban[1].ToString() == "True")
                        {
                            string[] mobans = new string[] { "True", "False", moban[2].ToString(), moban[3].ToString(), moban[4].ToString() };
                            MoBan = GetMoBan_Send(mobans);
                        }
                        else
                        {
                            MoBan = GetMoBan_Send(moban);
                        }

                    }
                    else
                    {
                        // Message_Moban_Show is used, so the stored text ends in --$CName without
                        // the 【$CSName】 tag.
                        MoBan = GetMoBan_Send(moban);
                        if (Sex.Length > 0)
                        {
                            if (Sex.IndexOf("男") > -1)
                            {
                                Sex = "先生";
                            }
                            if (Sex.IndexOf("女") > -1)
                            {
                                Sex = "小姐";
                            }
                        }
                    }

                    // Each contact gets its own template and text. Rows are written unsent
                    // (Sendstatus 0) with the caller's timing string and the current time as both
                    // create and send date.
                    string Mobile = dt_contact.Rows[i]["CT_Moblie1"].ToString();
                    Content = SetMoBan(MoBan, Name, Sex);
                    int MEM_MER_Id = activeid;
                    int MEM_US_Id = UserSession.CurrentUser.id;
                    int MEM_Msgtype = msgtype;
                    int MEM_Type = 0;
                    int MEM_Sendstatus = 0;
                    string MEM_CT_Id = CT_Id;
                    string MEM_Create_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    string MEM_Send_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    int Send_Count = 1;
                    string Timing = timeing;
                    string MEM_List_Send = "";
                    #endregion

                    // Each contact in an activity first adds to linshi_activesms and
                    // activesmssend. MER_AnswerType is read from the activity again for every
                    // contact.
                    if (activeid != 0)
                    {
                        MEM_List_Send = ActiveDAL.SelectById(activeid).Rows[0]["MER_AnswerType"].ToString();
                        linshi_activesms++;
                        activesmssend++;

                        if (isDraft == 0)
                        {
                            // For a real send, the contact is taken back off linshi_activesms when
                            // SelectNoSet returns true, but the row is still inserted.
                            if (MessageDAL.SelectNoSet(activeid, CT_Id, MEM_US_Id, Mobile))
                            {
                                linshi_activesms--;
                            }
                        }
                        else if (isDraft == 1)
                        {
                            // A draft adds to activesmsdraft. When SelectSet returns true the
                            // contact is taken off linshi_activesms and skipped without an insert;
                            // otherwise it adds to activesmsfaile and is inserted.
                            activesmsdraft++;
                            if (!MessageDAL.SelectSet(activeid, CT_Id, MEM_US_Id, Mobile))
                            { activesmsfaile++; }
                            else { linshi_activesms--; continue; }
                        }
                    }
                    Hashtable hs_mob = new Hashtable();
                    hs_mob["MEM_MER_AnswerType"] = MEM_List_Send;
                    hs_mob["MEM_Mobile"] = Mobile;
                    hs_mob["MEM_Content"] = Content;
                    hs_mob["MEM_MER_Id"] = MEM_MER_Id;
                    hs_mob["MEM_Send_Date"] = MEM_Send_Date;
                    hs_mob["MEM_US_Id"] = MEM_US_Id;
                    hs_mob["MEM_Msgtype"] = MEM_Msgtype;
                    hs_mob["MEM_Type"] = MEM_Type;
                    hs_mob["MEM_Sendstatus"] = MEM_Sendstatus;
                    hs_mob["MEM_CT_Id"] = MEM_CT_Id;
                    hs_mob["MEM_Create_Date"] = MEM_Create_Date;
                    hs_mob["MEM_Send_Count"] = Send_Count;
                    hs_mob["MEM_Timing_Date"] = Timing;
                    hs_mob["MEM_IsDraft"] = isDraft;
                    int id = MessageBLL.Add(hs_mob);

                    // Every returned id is appended with a comma, so ids 41 and 42 build "41,42,".
                    WhereClum += id;
                    WhereClum += ",";


                }
            }
            if (activeid != 0)
            {

                // The counts are written even when no rows were inserted.
                ActiveDAL.UpdateSMSCounr(activeid, linshi_activesms, activesmssend, activesmsfaile, activesmsdraft);
            }
            // A non-empty WhereClum always holds a comma, so this trims the trailing one: "41,42,"
            // becomes "41,42". With no inserts it stays empty and AddTask still runs; drafts also
            // reach AddTask.
            if (WhereClum.Split(',').Length > 1)
            {
                WhereClum = WhereClum.Substring(0, WhereClum.Length - 1);
            }
            MessageDAL.AddTask(WhereClum);
        }
        /// <summary>
        /// 得到短信模板
        /// </summary>
        /// <param name="moban"></param>
        /// <returns></returns>
        public static string[] Message_Moban_Show = new[] { "$Name你好，", "$Name$Sex你好，", "我是$CSName的$CName。", "", "--$CName" };
        /// <summary>
        /// Both arrays follow the five moban flags: 0 greeting, 1 greeting with title, 2
        /// self-introduction, 3 unused because moban[3] is inserted as literal body text, 4
        /// signature. This array adds 【$CSName】 after the signature and feeds previews and cost;
        /// the one above feeds stored text.
        /// </summary>
        public static string[] Message_Moban = new[] { "$Name你好，", "$Name$Sex你好，", "我是$CSName的$CName。", "", "--$CName【$CSName】" };
        /// <summary>
        /// moban needs at least five entries, and a flag counts only if it is exactly "True", as
        /// bool.ToString produces. Slots are appended in order, so both greetings can appear
        /// together. Example: {"True","False","True","Hi","True"} gives
        /// "$Name你好，我是$CSName的$CName。Hi--$CName【$CSName】".
        /// </summary>
        public static string GetMoBan(string[] moban)
        {

            string s1 = moban[0].ToString();//短信的称谓(先生/少爷)
            string s2 = moban[1].ToString();//短信的简称
            string s3 = moban[2].ToString();//短信的自我介绍
            string s5 = moban[4].ToString();//短信的签名
            string moban_end = string.Empty;
            if (s1 == "True")
            {
                moban_end += Message_Moban[0];
            }
            if (s2 == "True")
            {
                moban_end += Message_Moban[1];
            }
            if (s3 == "True")
            {
                moban_end += Message_Moban[2];
            }
            moban_end += moban[3];
            if (s5 == "True")
            {
                moban_end += Message_Moban[4];
            }
            return moban_end;
        }

        /// <summary>
        /// Same assembly as GetMoBan but from Message_Moban_Show, so the signature has no 【$CSName】
        /// tag.
        /// </summary>
        public static string GetMoBan_Send(string[] moban)
        {

            string s1 = moban[0].ToString();//短信的称谓(先生/少爷)
            string s2 = moban[1].ToString();//短信的简称
            string s3 = moban[2].ToString();//短信的自我介绍
            string s5 = moban[4].ToString();//短信的签名
            string moban_end = string.Empty;
            if (s1 == "True")
            {
                moban_end += Message_Moban_Show[0];
            }
            if (s2 == "True")
            {
                moban_end += Message_Moban_Show[1];
            }
            if (s3 == "True")
            {
                moban_end += Message_Moban_Show[2];
            }
            moban_end += moban[3];
            if (s5 == "True")
            {
                moban_end += Message_Moban_Show[4];
            }
            return moban_end;
        }

        public static string SetMoBan(string messagemoban, string name, string sex)
        {
            // Replacements run one after another, so placeholder text inside an earlier value,
            // such as a contact name containing $CName, is replaced by the later steps. No
            // placeholder contains another, so the order does not change normal templates.
            return messagemoban.Replace("$Name", name).Replace("$Sex", sex).Replace("$CName", UserSession.CurrentUser.uS_Contact_name).Replace("$CSName", UserSession.CurrentUser.simplename);

        }


        public static DataTable GetMessageByDateTime(string CT_Id,DateTime dateTime) 
        {
            return MessageDAL.GetMessageByDateTime(CT_Id, dateTime);
        }
        #region 基本方法
        /// <summary>
        /// 插入某行
        /// </summary>
        /// <param name="hs">hashtable对应的key-value必须与枚举约束结构相同否则插入或更新可能失败</param>
        /// <returns></returns>
        public static int Add(Hashtable hs)
        {
            return MessageDAL.Add(hs);
        }
        /// <summary>
        /// 更新某行
        /// </summary>
        /// <param name="hs">hashtable对应的key-value必须与枚举约束结构相同否则插入或更新可能失败</param>
        /// <returns></returns>
        public static bool Update(Hashtable hs, int id)
        {
            return false;
        }
        /// <summary>
        /// 删除某行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Delete(int id)
        {
            return MessageDAL.Delete(id);
        }
        public static bool DeleteById(string id)
        {
            return MessageDAL.DeleteById(id);
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectAll()
        {
            return MessageDAL.SelectAll();
        }
        /// <summary>
        /// 根据某id查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable SelectById(int id)
        {
            return MessageDAL.SelectById(id);
        }
        #endregion

        public static DataTable SelectByActiveID(int id) {
            return MessageDAL.SelectByActiveID(id);
        }

        /// <summary>
        /// 通过活动id计数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int SelectCountByActiveID(int id)
        {
            return MessageDAL.SelectCountByActiveID(id);
        }
        /// <summary>
        /// 通过联系人Id计数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int SelectCountByCT_Id(int id)
        {
            return MessageDAL.SelectCountByCT_Id(id);
        }
        /// <summary>
        /// 通过联系人id和条数查询
        /// </summary>
        /// <param name="id"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static DataTable SelectByCT_IdAndCount(int id, int count)
        {

            // A count of 0 means no limit and returns every message for the contact.
            if (count == 0)
            {
                return MessageDAL.SelectByCT_ID(id);
            }
            return MessageDAL.SelectByCT_IdAndCount(id, count);
        }
        /// <summary>
        /// 根据Type查询
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable SelectByType(int type)
        {
            return MessageDAL.SelectByType(type);
        }

        /// <summary>
        /// 根据Type计数
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int SelectCountByType(int type)
        {
            return MessageDAL.SelectCountByType(type);
        }
        /// <summary>
        /// 根据Type和Sendstatus查询
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sendstatus"></param>
        /// <returns></returns>
        public static DataTable SelectByTypeAndSendstatus(int type, int sendstatus)
        {
            return MessageDAL.SelectByTypeAndSendstatus(type, sendstatus);
        }

        /// <summary>
        /// 根据发送状态查询
        /// </summary>
        /// <param name="send"></param>
        /// <returns></returns>
        public static DataTable SelectBySend(int send)
        {
            return MessageDAL.SelectBySend(send);
        }
        /// <summary>
        /// 根据发送状态计数
        /// </summary>
        /// <param name="send"></param>
        /// <returns></returns>
        public static int SelectCountBySend(int send)
        {
            return MessageDAL.SelectCountBySend(send);
        }

        /// <summary>
        /// 根据发送状态计数
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sendstatus"></param>
        /// <returns></returns>
        public static int SelectCountByTypeAndSendstatus(int type, int sendstatus)
        {
            return MessageDAL.SelectCountByTypeAndSendstatus(type, sendstatus);
        }
        /// <summary>
        /// 查询草稿
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectByDraft()
        {
            return MessageDAL.SelectByDraft();
        }
        /// <summary>
        /// 查询草稿行数
        /// </summary>
        /// <returns></returns>
        public static int SelectCountByDraft()
        {
            return MessageDAL.SelectCountByDraft();
        }

        /// <summary>
        /// 查询已删除的短信
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectByDel() {
            return  MessageDAL.SelectByDel();
        }
        /// <summary>
        /// 查询已删除短信的行数
        /// </summary>
        /// <returns></returns>
        public static int SelectCountByDel() {
            return MessageDAL.SelectCountByDel();
        }
        /// <summary>
        /// 查询结果
        /// </summary>
        /// <param name="activeId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable GetMessageByActiveIdByTypeByKey(int activeId, int type, string key)
        {
            DataTable dtByCT_Id = new DataTable();
            // Type -1 lists messages without a reply. First, duplicate MEM_CT_Id rows are removed,
            // keeping the first row for each contact in result order. j runs from the end so
            // RemoveAt does not shift rows still to be compared.
            if (type == -1)
            {
                dtByCT_Id = MessageDAL.SelectNoReplayMessageByActiveId(activeId, key);
                for (int i = 0; i < dtByCT_Id.Rows.Count; i++)
                {
                    for (int j = dtByCT_Id.Rows.Count - 1; j > i; j--)
                    {
                        if (dtByCT_Id.Rows[i]["MEM_CT_Id"].ToString() == dtByCT_Id.Rows[j]["MEM_CT_Id"].ToString())
                        {
                            dtByCT_Id.Rows.RemoveAt(j);
                        }
                    }
                }

                if (dtByCT_Id.Rows.Count > 0)
                {
                    // Walks backward so removing row i leaves the lower, unvisited indices
                    // unchanged. A contact is dropped when SelectReplayMessageByActiveIdAndCT_Id
                    // returns rows for its id and its send date, formatted yyyy-MM-dd HH:mm:ss.
                    for (int i = dtByCT_Id.Rows.Count - 1; i >= 0; i--)
                    {
                        DataTable dtCT = MessageDAL.SelectReplayMessageByActiveIdAndCT_Id(activeId, Convert.ToInt32(dtByCT_Id.Rows[i]["MEM_CT_Id"].ToString()), Convert.ToDateTime(dtByCT_Id.Rows[i]["MEM_Send_Date"]).ToString("yyyy-MM-dd HH:mm:ss"));
                        if (dtCT.Rows.Count > 0)
                        {
                            dtByCT_Id.Rows.Remove(dtByCT_Id.Rows[i]);
                        }

                    }
                }

            }

            else
            {
                 // Every other type is filtered entirely by the data layer query.
                 dtByCT_Id = MessageDAL.SelectMessageByActiveIdAndCT_IdAndKey(activeId, key, type);
            }

            return dtByCT_Id;
        }


        /// <summary>
        /// 查询结果带查询
        /// </summary>
        /// <param name="activeId"></param>
        /// <param name="type"></param>
        /// <param name="key"></param>
        /// <param name="seach"></param>
        /// <returns></returns>
        public static DataTable GetMessageByActiveIdByTypeByKeySeach(int activeId, int type, string key, string seach)
        {
            DataTable dtByCT_Id = new DataTable();
            if (type == -1)
            {
                // Same deduplication and backward walk as GetMessageByActiveIdByTypeByKey; only
                // the removal rule below differs.
                dtByCT_Id = MessageDAL.SelectNoReplayMessageByActiveIdSeach(activeId, key, seach);
                for (int i = 0; i < dtByCT_Id.Rows.Count; i++)
                {
                    for (int j = dtByCT_Id.Rows.Count - 1; j > i; j--)
                    {
                        if (dtByCT_Id.Rows[i]["MEM_CT_Id"].ToString() == dtByCT_Id.Rows[j]["MEM_CT_Id"].ToString())
                        {
                            dtByCT_Id.Rows.RemoveAt(j);
                        }
                    }
                }

                if (dtByCT_Id.Rows.Count > 0)
                {
                    for (int i = dtByCT_Id.Rows.Count - 1; i >= 0; i--)
                    {
                        DataTable dtCT = MessageDAL.SelectReplayMessageByActiveIdAndCT_Id(activeId, Convert.ToInt32(dtByCT_Id.Rows[i]["MEM_CT_Id"].ToString()), Convert.ToDateTime(dtByCT_Id.Rows[i]["MEM_Send_Date"]).ToString("yyyy-MM-dd HH:mm:ss"));
                        // Here a row is removed only when replies exist and the second query
                        // returns nothing. That query is given the message's send date and the
                        // first reply's MEM_Send_Date.
                        if (dtCT.Rows.Count > 0)
                        {
                            dtCT = MessageDAL.SelectTopReplayMessageByActiveIdAndCT_Id(activeId, Convert.ToInt32(dtByCT_Id.Rows[i]["MEM_CT_Id"].ToString()), Convert.ToDateTime(dtByCT_Id.Rows[i]["MEM_Send_Date"]).ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(dtCT.Rows[0]["MEM_Send_Date"]).ToString("yyyy-MM-dd HH:mm:ss"));
                            if (!(dtCT.Rows.Count > 0))
                            {
                                dtByCT_Id.Rows.Remove(dtByCT_Id.Rows[i]);
                            }
                        }

                    }
                }

            }

            else
            {
                dtByCT_Id = MessageDAL.SelectMessageByActiveIdAndCT_IdAndKeySeach(activeId, key, type, seach);
                
            }

            return dtByCT_Id;
        }


        /// <summary>
        /// 根据活动汇总ID查询
        /// </summary>
        /// <param name="Met_ID"></param>
        /// <param name="CT_Id"></param>
        /// <returns></returns>
        public static DataTable SelectByMEM_MER_IdAndMEM_CT_ID(string Met_ID, string CT_Id)
        {
            return MessageDAL.SelectByMEM_MER_IdAndMEM_CT_ID(Met_ID, CT_Id);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="DT_Head_mode"></param>
        public static void Print(DataTable DT_Head_mode)
        {
            
            #region 导出

            // Renames the caller's table in place and drops each column SelectDZ does not map. The
            // i-- rechecks the same index after a removal so the next column is not skipped; kept
            // columns stay in their original order.
            for (int i = 0; i < DT_Head_mode.Columns.Count; i++)
            {
                string ColumnName = SelectDZ(DT_Head_mode.Columns[i].ToString());
                if (ColumnName != null)
                {
                    DT_Head_mode.Columns[i].ColumnName = ColumnName;
                }
                else
                {
                    DT_Head_mode.Columns.RemoveAt(i);
                    i--;
                }
            }
            GridToExcel grd = new GridToExcel();
            grd.Table2Excel(DT_Head_mode, true);

            #endregion
        }

        /// <summary>
        /// 对应列转换
        /// </summary>
        /// <param name="columnname"></param>
        /// <returns></returns>
        private static string SelectDZ(string columnname)
        {
            // Only these four columns survive the export; any other name returns null and Print
            // removes it.
            switch (columnname)
            {
                case "CT_Name":
                    return "姓名";

                case "MEM_Mobile":
                    return "手机号";

                case "MEM_Content":
                    return "短信内容";

                case "MEM_Send_Date":
                    return "发送时间";

                default:
                    return null;
            }
        }

        /// <summary>
        /// 清空已删除的短信
        /// </summary>
        /// <returns></returns>
        public static int DeleteAllDel()
        {
            return MessageDAL.DeleteAllDel();
        }


        public static int SendActiveSave(string MER_Id)
        {
            // Returns -2 when the activity has no drafts, -1 when points are short, and 1
            // otherwise.
            int state = 1;
            DataTable dt_Save = MessageDAL.SelectByDraftAndMER_Id(MER_Id);
            if (dt_Save.Rows.Count > 0)
            {

                // Cost is the first draft's length plus the 【simplename】 tag, times the draft
                // count. Three drafts at 104 characters with the tag cost ((104 + 69) / 70) * 3 =
                // 2 * 3 = 6 points.
                string Content = dt_Save.Rows[0]["MEM_Content"].ToString() + "【" + UserSession.CurrentUser.simplename + "】";
                //扣除短信条数
                if (UserSession.CurrentUser.Point - ((Content.Length + 69) / 70)*dt_Save.Rows.Count < 0)
                {
                    state = -1;//积分不够
                }
                else
                {
                    UserSession.CurrentUser.Point -= ((Content.Length + 69) / 70) * dt_Save.Rows.Count;
                    int isSuccess = MessageDAL.SendActiveSave(MER_Id);
                }

            }
            else {
                state = -2;
            }
            return state;
        }

       public static DataTable selectByTime(string time) {
            return MessageDAL.SelectByTime(time);
        }
    }
}
