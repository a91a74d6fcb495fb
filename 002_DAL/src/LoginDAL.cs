using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;

namespace DAL
{
    public class LoginDAL
    {
        /// <summary>
        /// 新增用户
        /// </summary>
        /// <param name="hs"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int Add(Hashtable hs ,DataTable dt)
        {
            // Insert returns 1 or throws.
            if (DBClass.Insert(hs, "User_Info") > 0)
            {
                //插入本地数据库
                SetSession(dt);

                // The id returned is the largest US_Id in the table, read after the insert; at
                // least one row now exists, so max is not NULL.
                return DBClass.ExcuteIntScalar("select max(US_Id) from User_Info");
            }
            else return 0;
        }
        /// <summary>
        /// 根据用户名和密码查询用户信息
        /// </summary>
        /// <param name="name">用户名</param>
        /// <param name="pwd">密码</param>
        /// <returns></returns>
        public static DataTable SelectByNameAndPwd(string name, string pwd)
        {
            // name binds to US_Code and pwd to US_Password by position; top 1 keeps at most one
            // row.
            DataTable dt = DBClass.GetDataTable("select top 1 * from User_Info where US_Code=? and US_Password=? ", name, pwd);
            if (dt.Rows.Count > 0)
            {
                // Only a match fills the session; a failed login leaves CurrentUser as it was.
                SetSession(dt);
            }
            return dt;

        }
        /// <summary>
        /// 修改本地数据库中的密码
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static bool UpdatePwd(string pwd)
        {
            // The user id goes into the text and only the password is a parameter; true when at
            // least one row changed.
            return DBClass.ExeNonQuery("update User_Info set US_Password=? where US_Id=" + PublicMethods.UserSession.CurrentUser.id + " ", pwd) > 0;
        }
        /// <summary>
        /// 查询Cookies数据源
        /// </summary>
        /// <returns></returns>
        public static DataTable GetCookies()
        {
            return PublicMethods.XMLConfig.SelectAll();
        }
        public static DataTable GetAutoLoginByCode(string code)
        {
            return PublicMethods.XMLConfig.SelectByCode(code, "isauto");
        }
        public static String GetRemberPassWordByCode(string code)
        {
            String path = PublicMethods.UserSession.CurrentUser.App_Path + "\\config.xml";

            DataTable dt = PublicMethods.XMLConfig.SelectByCode(code, "isremember");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["pwd"].ToString();
            }
            return "";
        }
        public static void InsertCookie(string code, string p, bool rember, bool auto)
        {
            // AddXml takes the auto flag before the remember flag, the reverse of this method's
            // parameters.
            PublicMethods.XMLConfig.AddXml(code, p, auto, rember);
        }
        /// <summary>
        /// SESSION
        /// </summary>
        public static void SetSession(DataTable dt)
        {
            // Any missing column or non-number stops filling where it fails: fields already set
            // keep the new values, later ones keep the old. An empty table fails at the first row
            // access, so nothing changes.
            try
            {

                PublicMethods.UserSession.CurrentUser.id = int.Parse(dt.Rows[0]["US_Id"].ToString());
                PublicMethods.UserSession.CurrentUser.username = dt.Rows[0]["US_Name"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.simplename = dt.Rows[0]["US_CSName"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.fullname = dt.Rows[0]["US_CFName"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.addr = dt.Rows[0]["US_Address"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.uS_Contact_name = dt.Rows[0]["US_Contact_Name"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.uS_Contact_mobile = dt.Rows[0]["US_Contact_Mobile"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.uS_Contact_tel = dt.Rows[0]["US_Contact_Tel"].ToString().Trim();
                
                // These two are reset to fixed values on every session set.
                PublicMethods.UserSession.CurrentUser.SendSys_Holiday = 0;
                PublicMethods.UserSession.CurrentUser.count = 1;
                PublicMethods.UserSession.CurrentUser.passWord = dt.Rows[0]["US_Password"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.User_Code = dt.Rows[0]["US_Code"].ToString().Trim();
                PublicMethods.UserSession.CurrentUser.active_Count = int.Parse(dt.Rows[0]["US_Active_Count"].ToString().Trim());
                PublicMethods.UserSession.CurrentUser.cntact_Count = int.Parse(dt.Rows[0]["US_Contact_Count"].ToString().Trim());
                PublicMethods.UserSession.CurrentUser.uS_Type = Convert.ToInt32(dt.Rows[0]["US_Type"].ToString());
                // M_Id changes only when the column holds a value other than "0"; otherwise the
                // earlier value stays.
                if (!string.IsNullOrEmpty(dt.Rows[0]["US_M_Id"].ToString()) && dt.Rows[0]["US_M_Id"].ToString() != "0")
                {
                    PublicMethods.UserSession.CurrentUser.M_Id = int.Parse(dt.Rows[0]["US_M_Id"].ToString());
                }
            }
            catch { }
            
        }
        public static DataTable GetCookieByKey(string key)
        {
            return PublicMethods.XMLConfig.SelectByKey(key);
        }
        /// <summary>
        /// 判断是否是同一个用户登陆
        /// </summary>
        /// <param name="id"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public static bool GetUserInfoByIdAndUserName(int id, string username)
        {
            // The id is put into the text and only the code is bound.
            string strsql = "SELECT count(*) FROM User_Info where US_Code=? and US_id=" + id;
            return DBClass.ExcuteIntScalar(strsql, username) > 0;
        }
        /// <summary>
        /// 保存用户终端
        /// </summary>
        /// <param name="hsMid"></param>
        /// <param name="userid"></param>

        public static void Update(Hashtable hsMid, string userid)
        {
            String strSql = "update User_Info set US_M_Id=? where US_Id=?";
            // Values follow the ? order: machine id first, then user id. hsMid must hold US_M_Id,
            // or ToString on null throws.
            DBClass.ExecuteNonQuery(strSql, hsMid["US_M_Id"].ToString(), userid);
        }
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <returns></returns>
        public static DataTable getUserConfig(string code)
        {
            return PublicMethods.XMLConfig.SelectByCode(code);
        }
        public static void Up_User_Info(DataTable tb)
        {
            string str;
            // US_Type, both counts and US_Id go into the text; the nine ? markers bind in the
            // order of the values passed below, so the two lists must change together.
            str = "UPDATE User_Info SET US_Code=?,US_Type=" + tb.Rows[0]["US_Type"].ToString() + " ,US_Password=?,";
            str = str + "US_Name=?,US_CSName=?,US_CFName=";
            str = str + "?,US_Address=?,US_Contact_Name=";
            str = str + "?,US_Contact_Mobile=?,US_Contact_Tel=";
            str = str + "?,US_Contact_Count=" + tb.Rows[0]["US_Contact_Count"].ToString() + ",US_Active_Count=" + tb.Rows[0]["US_Active_Count"].ToString() + " WHERE";
            str = str + " US_Id=" + tb.Rows[0]["US_Id"].ToString();
            DBClass.ExecuteNonQuery(str,
                tb.Rows[0]["US_Code"].ToString(),
                tb.Rows[0]["US_Password"].ToString(),
                tb.Rows[0]["US_Name"].ToString(),
                tb.Rows[0]["US_CSName"].ToString(),
                tb.Rows[0]["US_CFName"].ToString(),
                tb.Rows[0]["US_Address"].ToString(),
                tb.Rows[0]["US_Contact_Name"].ToString(),
                tb.Rows[0]["US_Contact_Mobile"].ToString(),
                tb.Rows[0]["US_Contact_Tel"].ToString());

            // Only some fields reach the session; name, code, password, address and phone keep
            // their earlier values. A count that is not a number throws here, after the database
            // has already been changed.
            PublicMethods.UserSession.CurrentUser.simplename = tb.Rows[0]["US_CSName"].ToString().Trim();
            PublicMethods.UserSession.CurrentUser.fullname = tb.Rows[0]["US_CFName"].ToString().Trim();
            PublicMethods.UserSession.CurrentUser.uS_Contact_name = tb.Rows[0]["US_Contact_Name"].ToString().Trim();
            PublicMethods.UserSession.CurrentUser.uS_Contact_mobile = tb.Rows[0]["US_Contact_Mobile"].ToString().Trim();
            PublicMethods.UserSession.CurrentUser.active_Count = int.Parse(tb.Rows[0]["US_Active_Count"].ToString().Trim());
            PublicMethods.UserSession.CurrentUser.cntact_Count = int.Parse(tb.Rows[0]["US_Contact_Count"].ToString().Trim());
            PublicMethods.UserSession.CurrentUser.uS_Type = Convert.ToInt32(tb.Rows[0]["US_Type"].ToString());
        }
        /// <summary>
        /// 得到系统短信ID
        /// </summary>
        /// <returns></returns>
        public static int Get_SysSMS_Id(int US_Id)
        {
            string strSql = "SELECT Max(RES_Sys_Id) AS Max_Id FROM Recommend_SMS where RES_US_Id=" + US_Id;
            DataTable Recommend_PoductDAL = DBClass.GetDataTable(strSql);
            int intId = 0;
            try
            {
                // The column is aliased Max_Id but read as Max_id; DataTable falls back to a
                // case-insensitive match. A user with no rows gets a NULL max, read as empty,
                // giving 0.
                if (!string.IsNullOrEmpty(Recommend_PoductDAL.Rows[0]["Max_id"].ToString().Trim()))
                {
                    intId = int.Parse(Recommend_PoductDAL.Rows[0]["Max_id"].ToString().Trim());
                }
            }
            catch { }
            return intId;
        }
        public static void UpdateDataBase()
        {
            string str4 = "SELECT US_Type FROM User_Info";
            DataSet data = new DataSet();
            // A database from before US_Type fails this query, and the column is added below.
            try { data = DBClass.GetDataset(str4); } catch { }
            // A failed query leaves the new DataSet with no tables, which is the signal to add the
            // column. The ALTER is not in a try, so its failure reaches the caller.
            if (data.Tables.Count < 1)
            {
                str4 = "ALTER TABLE User_Info ADD COLUMN US_Type INT";
                DBClass.ExeNonQuery(str4);
            }
            // Each statement fails on a database already changed this way; that failure is expected.
            str4 = "ALTER TABLE Contact_Info DROP CONSTRAINT CT_Id";
            try { DBClass.ExecuteNonQuery(str4); } catch { }
            str4 = "ALTER   TABLE  Contact_Info  Drop   constraint   primarykey";

            try { DBClass.ExecuteNonQuery(str4); } catch { }
            // Added only after both drops, since a table can have a single primary key.
            str4 = "ALTER   TABLE  Contact_Info  ADD   CONSTRAINT   PK_CID  PRIMARY   KEY  (CID)";
            try { DBClass.ExecuteNonQuery(str4); } catch { }
        }

        public static bool ServiceLogin(String code, String p)
        {
            DataTable da = Task_Manage.Task_Process.Get_User_Info(code, p);
            // At most three calls in all: one above and up to two more while the result is null.
            for (int i = 0; i < 2; i++)
            {
                if (da == null)
                {
                    da = Task_Manage.Task_Process.Get_User_Info(code, p);
                }
                else
                {
                    break;
                }
            }
            if (da != null)
            {
                if (da.Rows.Count > 0)
                {
                    Hashtable hs = new Hashtable();
                    // The session takes the server's id and code before the local lookup uses
                    // them.
                    PublicMethods.UserSession.CurrentUser.id = Convert.ToInt32(da.Rows[0]["US_Id"].ToString());
                    PublicMethods.UserSession.CurrentUser.User_Code = da.Rows[0]["US_Code"].ToString();
                    //创建信息
                    hs.Add("US_Id", da.Rows[0]["US_Id"].ToString());
                    hs.Add("US_Code", da.Rows[0]["US_Code"].ToString());
                    hs.Add("US_Password", da.Rows[0]["US_Password"].ToString());
                    hs.Add("US_Name", da.Rows[0]["US_Name"].ToString());
                    hs.Add("US_CSName", da.Rows[0]["US_CSName"].ToString());
                    hs.Add("US_CFName", da.Rows[0]["US_CFName"].ToString());
                    hs.Add("US_Address", da.Rows[0]["US_Address"].ToString());
                    hs.Add("US_Contact_Name", da.Rows[0]["US_Contact_Name"].ToString());
                    hs.Add("US_Contact_Mobile", da.Rows[0]["US_Contact_Mobile"].ToString());
                    hs.Add("US_Contact_Count", da.Rows[0]["US_Contact_Count"].ToString());
                    hs.Add("US_Active_Count", da.Rows[0]["US_Active_Count"].ToString());
                    hs.Add("US_Type", da.Rows[0]["US_Type"].ToString());
                    int result = 0;
                    // A local row with this id and code means the user was stored before and is
                    // updated; otherwise the user is inserted.
                    if (GetUserInfoByIdAndUserName(PublicMethods.UserSession.CurrentUser.id, da.Rows[0]["US_Code"].ToString()) == true)
                    {
                        /*用户已登陆  修改资料*/
                        result = DAL.DBClass.Update(hs, "User_Info", "US_Id", PublicMethods.UserSession.CurrentUser.id);
                        // Called to fill the session again from the local row just updated.
                        DataTable dt = SelectByNameAndPwd(da.Rows[0]["US_Code"].ToString(), da.Rows[0]["US_Password"].ToString());
                    }
                    else
                    {
                        /* 第一次登陆  增加用户资料*/
                        string machine = Task_Manage.Task_Process.Get_Machine_No(PublicMethods.UserSession.CurrentUser.id.ToString());
                        // Same retry as above: up to three calls before giving up.
                        for (int i = 0; i < 2; i++)
                        {
                            if (machine == null)
                            {
                                machine = Task_Manage.Task_Process.Get_Machine_No(PublicMethods.UserSession.CurrentUser.id.ToString());
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Without a machine number the login fails before the local user is made.
                        if (machine == null)
                        {
                            return false;
                        }
                        // hs carries the server's US_Id, so the local row keeps the same id.
                        // result is the largest local US_Id.
                        result = DAL.LoginDAL.Add(hs, da);
                        Hashtable hsMach = new Hashtable();
                        hsMach["US_M_Id"] = machine;
                        LoginDAL.Update(hsMach, PublicMethods.UserSession.CurrentUser.id.ToString());
                        // Throws when the machine number is not an integer, after the local user
                        // and its US_M_Id are already stored.
                        PublicMethods.UserSession.CurrentUser.M_Id = int.Parse(machine);
                        Hashtable _hsgroup = new Hashtable();
                        _hsgroup.Add("COG_Name", "未分组");
                        _hsgroup.Add("COG_US_Id", PublicMethods.UserSession.CurrentUser.id);
                        _hsgroup.Add("COG_Create_Date", System.DateTime.Now.ToString());
                        // The two default groups use the fixed ids 0 and -1.
                        _hsgroup.Add("COG_Id", "0");
                        GroupDAL.Add(_hsgroup);
                        //创建了一个组项
                        Hashtable _hscog = new Hashtable();
                        _hscog.Add("COG_Name", "回收站");
                        _hscog.Add("COG_US_Id", PublicMethods.UserSession.CurrentUser.id);
                        _hscog.Add("COG_Create_Date", System.DateTime.Now.ToString());
                        _hscog.Add("COG_Id", "-1");
                        GroupDAL.Add(_hscog);
                        DataTable dtauContact = ConfigDAL.SelectUserConfig();
                        // Default column settings are copied only when the user has none yet.
                        if (dtauContact.Rows.Count == 0)
                        {
                            DataTable dtContact = ConfigDAL.SelectAll();
                            for (int j = 0; j < dtContact.Rows.Count; j++)
                            {
                                Hashtable hsAdd = new Hashtable();
                                hsAdd["CC_Name"] = dtContact.Rows[j]["name"].ToString();
                                hsAdd["CC_IsVisible"] = dtContact.Rows[j]["IsDefault"].ToString();
                                hsAdd["CC_Sort"] = dtContact.Rows[j]["sort"].ToString();
                                hsAdd["CC_US_Id"] = PublicMethods.UserSession.CurrentUser.id;
                                ConfigDAL.AddUserConfig(hsAdd);
                            }
                        }
                    }
                    // Update gives 1 and Add the largest US_Id, so either path returns true here
                    // unless it threw.
                    if (result > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
