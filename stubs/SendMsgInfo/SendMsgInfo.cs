// Stand-in for the client of the remote SMS/account service (SendMsgInfo), which cannot be had.
// It keeps the service's state in plain text files in <App_Path>/sms_service/ on this machine:
//   accounts.txt   accounts it signs in (US_Id, US_Code, US_Password in plain text, other US_* columns)
//   machine.txt    the last machine number handed out (each registration gets the next one)
//   outbox.txt     every accepted SMS, contact, event, reminder (and their updates/deletes, exits)
//   inbox.txt      replies a person or test writes (MEM_Mobile, MEM_Content, MEM_CT_Id, MEM_MER_Id,
//                  optional US_Id); ReceiveMsg hands each one over once and removes it
//   festivals.txt  festival SMS (RES_Sys_Id, RES_Name, RES_Content, RES_Type, RES_Create_Date)
//   settings.txt   answers of GetSys_Set (type=text)
// One format for all: a record is a block of "Key=Value" lines, records are separated by a blank
// line, lines starting with # are comments, a line break inside a value is written as \n.
// Passwords arrive as the program sends them (EncryDecry.EncryptStr) and are compared decrypted.
// Billing answers unpaid: each account's points are held in memory, 0 unless a test's own call to
// SetPoints sets them; an SMS is accepted only when they cover it, and its cost is taken off.
// The balance is always 0.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Task_Manage
{
    public static class SendMsgInfo
    {
        private static readonly object FileLock = new object();

        private static readonly Dictionary<string, int> Points = new Dictionary<string, int>();

        private static readonly string[] UserColumns = { "US_Id", "US_Code", "US_Password", "US_Name", "US_CSName", "US_CFName", "US_Address", "US_Contact_Name", "US_Contact_Mobile", "US_Contact_Tel", "US_Contact_Count", "US_Active_Count", "US_Type" };

        private static string FilePath(string name)
        {
            string folder = Path.Combine(PublicMethods.UserSession.CurrentUser.App_Path, "sms_service");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        private static List<Dictionary<string, string>> Read(string name)
        {
            List<Dictionary<string, string>> blocks = new List<Dictionary<string, string>>();
            string path = FilePath(name);
            if (!File.Exists(path))
                return blocks;
            Dictionary<string, string> block = null;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim() == "")
                {
                    block = null;
                    continue;
                }
                int i = line.IndexOf('=');
                if (line.TrimStart().StartsWith("#") || i < 0)
                    continue;
                if (block == null)
                {
                    block = new Dictionary<string, string>();
                    blocks.Add(block);
                }
                block[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim().Replace("\\n", "\n");
            }
            return blocks;
        }

        private static string Text(Dictionary<string, string> block)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in block)
                sb.Append(kv.Key).Append('=').Append(kv.Value.Replace("\r\n", "\n").Replace("\n", "\\n")).Append(Environment.NewLine);
            return sb.Append(Environment.NewLine).ToString();
        }

        private static void Write(string name, List<Dictionary<string, string>> blocks)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Dictionary<string, string> block in blocks)
                sb.Append(Text(block));
            File.WriteAllText(FilePath(name), sb.ToString(), Encoding.UTF8);
        }

        private static string Get(Dictionary<string, string> block, string key, string empty)
        {
            string value;
            return block != null && block.TryGetValue(key, out value) && value != "" ? value : empty;
        }

        private static Dictionary<string, string> Account(string key, string value)
        {
            foreach (Dictionary<string, string> block in Read("accounts.txt"))
                if (Get(block, key, "") == value)
                    return block;
            return null;
        }

        /// <summary>
        /// Appends a record of the given kind (with the row's columns) to the outbox; the service
        /// accepts it (1).
        /// </summary>
        private static int Put(string kind, DataRow dr, params string[] keyValues)
        {
            Dictionary<string, string> block = new Dictionary<string, string>();
            block["Kind"] = kind;
            block["Time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (dr != null)
                foreach (DataColumn col in dr.Table.Columns)
                    block[col.ColumnName] = dr[col].ToString();
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
                block[keyValues[i]] = keyValues[i + 1];
            lock (FileLock)
                File.AppendAllText(FilePath("outbox.txt"), Text(block), Encoding.UTF8);
            return 1;
        }

        private static DataTable Table(string[] columns, List<Dictionary<string, string>> blocks)
        {
            DataTable tb = new DataTable();
            foreach (string col in columns)
                tb.Columns.Add(col);
            foreach (Dictionary<string, string> block in blocks)
            {
                DataRow dr = tb.NewRow();
                foreach (string col in columns)
                    dr[col] = Get(block, col, "");
                tb.Rows.Add(dr);
            }
            return tb;
        }

        /// <summary>联系人上传，非 0 为接受</summary>
        public static int UserInfo1(DataRow dr) { return Put("Contact", dr); }

        /// <summary>短信发送：点数够时扣点并接受（1），不够时拒绝（0），什么也不记</summary>
        public static int SMSSendMessage(DataRow dr, int count)
        {
            string us_Id = dr["MEM_US_Id"].ToString();
            int cost = (dr["MEM_Content"].ToString().Length + 69) / 70;
            lock (FileLock)
            {
                int points;
                Points.TryGetValue(us_Id, out points);
                if (points < cost)
                    return 0;
                Points[us_Id] = points - cost;
            }
            return Put("SMS", dr);
        }

        /// <summary>活动上传，非 0 为接受</summary>
        public static int UserInfo(DataRow dr) { return Put("Active", dr); }

        /// <summary>提醒上传，0 为接受</summary>
        public static int Send_TaskTS(DataRow dr)
        {
            Put("Task", dr);
            return 0;
        }

        /// <summary>联系人修改，非 0 为接受</summary>
        public static int EditCusInfo(DataRow dr) { return Put("ContactUpdate", dr); }

        /// <summary>活动修改，非 0 为接受</summary>
        public static int Update_Meet(DataRow dr) { return Put("ActiveUpdate", dr); }

        /// <summary>提醒删除</summary>
        public static int Del_TaskTS(DataRow dr) { return Put("TaskDelete", dr); }

        /// <summary>
        /// The replies waiting for this user (records without US_Id are for anyone); each is handed
        /// over once. Null when there is none.
        /// </summary>
        public static DataTable ReceiveMsg(string us_Id)
        {
            lock (FileLock)
            {
                List<Dictionary<string, string>> mine = new List<Dictionary<string, string>>();
                List<Dictionary<string, string>> rest = new List<Dictionary<string, string>>();
                foreach (Dictionary<string, string> block in Read("inbox.txt"))
                    (Get(block, "US_Id", us_Id) == us_Id ? mine : rest).Add(block);
                if (mine.Count == 0)
                    return null;
                Write("inbox.txt", rest);
                return Table(new[] { "MEM_Mobile", "MEM_Content", "MEM_CT_Id", "MEM_MER_Id" }, mine);
            }
        }

        /// <summary>
        /// The festival with the smallest RES_Sys_Id above Max_Id, or null when there is none.
        /// </summary>
        public static DataTable FestivalsInfo(string Max_Id)
        {
            long max = long.Parse(Max_Id);
            Dictionary<string, string> next = null;
            lock (FileLock)
            {
                foreach (Dictionary<string, string> block in Read("festivals.txt"))
                {
                    long id = long.Parse(Get(block, "RES_Sys_Id", "0"));
                    if (id > max && (next == null || id < long.Parse(Get(next, "RES_Sys_Id", "0"))))
                        next = block;
                }
            }
            if (next == null)
                return null;
            return Table(new[] { "RES_Sys_Id", "RES_Name", "RES_Content", "RES_Type", "RES_Create_Date" }, new List<Dictionary<string, string>> { next });
        }

        /// <summary>点数：该账户的点数，没有设过为 0</summary>
        public static string GetPoints(string us_Id, string mobile)
        {
            int points;
            lock (FileLock)
                Points.TryGetValue(us_Id, out points);
            return points.ToString();
        }

        /// <summary>只由测试调用：设置该账户的点数</summary>
        public static void SetPoints(string us_Id, int points)
        {
            lock (FileLock)
                Points[us_Id] = points;
        }

        /// <summary>余额：计费服务的替身不收费，总是 0</summary>
        public static string GetAccount(string us_Id)
        {
            return "0";
        }

        /// <summary>
        /// The SMS of this user in the outbox whose time starts with month (yyyy-MM).
        /// </summary>
        public static DataTable ConsumptionInfo(string us_Id, string month)
        {
            List<Dictionary<string, string>> sent = new List<Dictionary<string, string>>();
            lock (FileLock)
            {
                foreach (Dictionary<string, string> block in Read("outbox.txt"))
                    if (Get(block, "Kind", "") == "SMS" && Get(block, "MEM_US_Id", "") == us_Id && Get(block, "Time", "").StartsWith(month))
                        sent.Add(block);
            }
            return Table(new[] { "Time", "MEM_Mobile", "MEM_Content" }, sent);
        }

        /// <summary>settings.txt 中该类型的内容，没有为空</summary>
        public static string GetSys_Set(string type)
        {
            lock (FileLock)
            {
                List<Dictionary<string, string>> blocks = Read("settings.txt");
                return blocks.Count > 0 ? Get(blocks[0], type, "") : "";
            }
        }

        /// <summary>修改密码：0 成功，1 失败</summary>
        public static int UPDATE_Pass(string US_Name, string Old_Pass, string New_Pass)
        {
            lock (FileLock)
            {
                List<Dictionary<string, string>> accounts = Read("accounts.txt");
                foreach (Dictionary<string, string> block in accounts)
                {
                    if (Get(block, "US_Code", "") == US_Name && Get(block, "US_Password", "") == PublicMethods.EncryDecry.DecryptStr(Old_Pass))
                    {
                        block["US_Password"] = PublicMethods.EncryDecry.DecryptStr(New_Pass);
                        Write("accounts.txt", accounts);
                        return 0;
                    }
                }
                return 1;
            }
        }

        /// <summary>机器码：每次登记发一个新号码，machine.txt 记着上一个</summary>
        public static string GetPriKey(string us_Id)
        {
            lock (FileLock)
            {
                string path = FilePath("machine.txt");
                int last = File.Exists(path) ? int.Parse(File.ReadAllText(path).Trim()) : 0;
                File.WriteAllText(path, (last + 1).ToString());
                return (last + 1).ToString();
            }
        }

        /// <summary>
        /// The account's US_* columns, with the password as it was sent; null for an unknown
        /// account or a wrong password.
        /// </summary>
        public static DataTable sendUserInfo(string Us_Name, string PassWord)
        {
            Dictionary<string, string> account;
            lock (FileLock)
                account = Account("US_Code", Us_Name);
            if (account == null || Get(account, "US_Password", "") != PublicMethods.EncryDecry.DecryptStr(PassWord))
                return null;
            DataTable tb = Table(UserColumns, new List<Dictionary<string, string>> { account });
            tb.Rows[0]["US_Password"] = PassWord;
            foreach (string col in new[] { "US_Contact_Count", "US_Active_Count", "US_Type" })
                tb.Rows[0][col] = Get(account, col, "0");
            return tb;
        }

        /// <summary>The service is this machine: the host is 127.0.0.1 or localhost and the port a port number.</summary>
        public static bool Get_Link_Type(string Us_Code, string Ip, string Port)
        {
            int port;
            return (Ip == "127.0.0.1" || string.Equals(Ip, "localhost", StringComparison.OrdinalIgnoreCase))
                && int.TryParse(Port, out port) && port > 0 && port < 65536;
        }

        /// <summary>退出通知，记入 outbox</summary>
        public static void Get_Exit(string US_ID, string MAC_ID)
        {
            Put("Exit", null, "US_Id", US_ID, "MAC_Id", MAC_ID);
        }
    }
}
