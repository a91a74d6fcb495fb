/*
 * Handles the current user's contacts on top of ContactDAL: it passes queries and edits through
 * and adds a per-user contact quota, name-plus-mobile duplicate checks and mobile number checks.
 * Import takes two steps. SelectInputByPath reads a file and suggests a field for each column.
 * InputAll then maps the chosen labels to database fields, filters and numbers the rows, and
 * bulk-inserts contacts and their group links. Print maps fields back to labels for export, and
 * several methods read UserSession.CurrentUser, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using DAL;
using System.Collections;
using System.Data;
using PublicMethods;
using System.Text.RegularExpressions;

namespace BLL
{
    public static class ContactBLL
    {
        /// <summary>
        /// Remaining quota is the user's cntact_Count minus the count from ContactDAL.SelectCount.
        /// For example, a limit of 500 with 480 stored gives 20, and 0 or less blocks Add. A limit
        /// of 0 or below returns 1000000, so the &gt; 0 checks in Add pass.
        /// </summary>
        public static int YuCount()
        {
            if (UserSession.CurrentUser.cntact_Count > 0)
            {
                return UserSession.CurrentUser.cntact_Count - DAL.ContactDAL.SelectCount();
            }
            else
                return 1000000;
        }
        /// <summary>
        /// Single inserts through Add take their id from GetMaxId, while InputAll takes its
        /// starting id from GetMaxIdforInto and counts upward from it.
        /// </summary>
        public static int GetMaxId()
        {
            return DAL.ContactDAL.GetMaxCT_ID();
        }
        public static int GetMaxIdforInto()
        {
            return DAL.ContactDAL.GetMaxCT_IDforInto();
        }

        /// <summary>
        /// Clear and RelationBLL.UpdateAll call this right after their writes.
        /// </summary>
        public static void SelectInitAll()
        {
            DAL.ContactDAL.SelectInitAll();
        }

        /// <summary>
        /// The last character of idlist is dropped before the query, so "4,9,12," is sent as
        /// "4,9,12" and callers must pass a trailing separator. Null or empty input returns null
        /// without querying.
        /// </summary>
        public static DataTable SelectByIdList(string idlist)
        {
            if (!string.IsNullOrEmpty(idlist))
            {
                return DAL.ContactDAL.SelectByIdList(idlist.Remove(idlist.Length-1,1));
            }
            else
            {
                return null;
            }
        }


        #region 增删改查
        /// <summary>
        /// Adds only when quota remains and no contact has the same CT_Name and CT_Moblie1, and
        /// returns 0 in either failing case. hs must hold both keys, since a missing one throws on
        /// ToString; the insert itself goes through Add(hs, 0).
        /// </summary>
        public static int Add(Hashtable hs) 
        {
            if (YuCount() > 0)
            {
                if (!IsExsit(hs["CT_Name"].ToString(), hs["CT_Moblie1"].ToString()))
                {
                    return Add(hs, 0);
                }
            }
            return 0;
        }
        /// <summary>
        /// Checks the quota again, so a direct call with none left returns -1 rather than 0.
        /// Otherwise it writes a new CT_Id and the current user's id into the caller's hashtable,
        /// then returns what ContactDAL.Add gives for hs and gid.
        /// </summary>
        public static int Add(Hashtable hs, int gid)
        {
            if (YuCount() > 0)
            {
                hs["CT_Id"] = GetMaxId();
                hs["CT_US_Id"] = UserSession.CurrentUser.id;
                return DAL.ContactDAL.Add(hs, gid);
            }
            else 
                return -1;

        }
        public static bool Delete(int id,int gid) 
        {
            return DAL.ContactDAL.Delete(id,gid);
        }
        /// <summary>
        /// SelectInitAll runs straight after the clear, the same follow-up RelationBLL.UpdateAll
        /// uses after relation changes.
        /// </summary>
        public static void Clear()
        {
            DAL.ContactDAL.Clear();
            DAL.ContactDAL.SelectInitAll();
        }

        public static void DeleteInAllLink(ArrayList ar)
        {
            DAL.ContactDAL.DeleteInAllLink(ar);
        }

        public static bool Update(Hashtable hs, int id) 
        {
            return DAL.ContactDAL.Update(hs, id);
        }
        /// <summary>
        /// Matches name and mobile together; InputAll makes the same check against ContactDAL
        /// directly and adds its own check for pairs earlier in the file.
        /// </summary>
        public static bool IsExsit(string name,string mobile) 
        {
            return DAL.ContactDAL.IsExsit(name, mobile);
        }

        #endregion

        #region 导入导出
        /// <summary>
        /// Returns null when the file yields no table or no rows. Otherwise it returns a two-item
        /// list: item 0 is a DataSet with one NewsHerdTable label table per file column, whose show
        /// flags mark suggested fields, and item 1 holds a copy of the data rows.
        /// </summary>
        public static List<DataSet> SelectInputByPath(string path) 
        {
            //创建结果集 
            List<DataSet> returnDs = new List<DataSet>();
            //完整的带列名的联系人列表
            DataTable dt =  ContactDAL.SelectInputByPath(path);
            if (dt == null)
            {
                return null;
            }
            //创建表头列表
            DataSet dscloumns = new DataSet();
            //对完整的带列名的表头进行扩充
            int index = 0;
            // One separate label table per file column, so a suggestion for column i only touches
            // dscloumns.Tables[i].
            for (; index < dt.Columns.Count; index++)
            {
                DataTable newcolumns = NewsHerdTable();
                dscloumns.Tables.Add(newcolumns);
            }
            // mcolumns is only the reference list of labels that cells are compared with; it is
            // never marked.
            DataTable mcolumns = NewsHerdTable();
            //用于表示是否有相同的列
            bool isAdd = false;
            if (dt.Rows.Count > 0)
            {
                //筛选掉相同的列
                index = 0;
                // Header detection compares every cell of row 0 with each label. For example, a
                // cell reading 姓名 in column 2 sets show on row 1 of Tables[2].
                for (; index < dt.Columns.Count; index++)
                {
                    int opindex = 0;
                    for (; opindex < mcolumns.Rows.Count; opindex++)
                    {
                        if (dt.Rows[0][index].ToString() == mcolumns.Rows[opindex]["column"].ToString())
                        {
                            dscloumns.Tables[index].Rows[opindex]["show"] = "1";
                            isAdd = true;
                        }
                    }
                }
                //若没有相同的列则进行自动扩充（只有一行时它就是数据，不再猜测）
                if (!isAdd && dt.Rows.Count > 1)
                {
                    index = 0;
                    // With no header match, row 1 is sampled per column. A value containing @
                    // suggests 邮件 (label row 4), an 11-character value that passes phoneRegex
                    // suggests 手机1 (row 2), and a 2- or 3-character value suggests 姓名 (row 1). One
                    // column can collect more than one suggestion.
                    for (; index < dt.Columns.Count; index++)
                    {

                        if (dt.Rows[1][index].ToString().Contains("@"))
                        {
                            dscloumns.Tables[index].Rows[4]["show"] = "1";
                            isAdd = true;
                        }
                        if (dt.Rows[1][index].ToString().Trim().Length == 11&&phoneRegex(dt.Rows[1][index].ToString().Trim()))
                        {
                            dscloumns.Tables[index].Rows[2]["show"] = "1";
                            isAdd = true;
                        }
                        if (dt.Rows[1][index].ToString().Trim().Length == 2 || dt.Rows[1][index].ToString().Trim().Length == 3)
                        {
                            dscloumns.Tables[index].Rows[1]["show"] = "1";
                            isAdd = true;
                        }
                    }
                }
                // When any suggestion was made, row 0 is taken as a header and removed, in the
                // sampled case too. With no suggestion at all, row 0 stays as data.
                if (isAdd)
                {
                    dt.Rows.RemoveAt(0);
                }
                DataSet dsdata = new DataSet();
                // Copy gives a table that belongs to no DataSet, which DataSet.Tables.Add
                // requires.
                DataTable newdt = dt.Copy();
                dsdata.Tables.Add(newdt);
                returnDs.Add(dscloumns);
                returnDs.Add(dsdata);
            }
            else
            {
                // A file with columns but no rows yields null, like a null table above.
                returnDs = null;
            }
            return returnDs;
        }

        /// <summary>
        /// listDs[0].Tables[0] must hold one row per data column, in column order, whose "column"
        /// value is the chosen label, and listDs[1].Tables[0] holds the rows. It returns
        /// "total+invalid+duplicate+overLimit", so "10+2+1+0" means 10 rows were read and 7 went to
        /// ContactDAL.InsertAll.
        /// </summary>
        public static string InputAll(List<DataSet> listDs)
        {
            string result = "";//返回结果
            int faerror = 0;//失败记数
            int yierror = 0;//异常记数
            int sanerror = 0;//插入记数
            DataTable cDataTable = listDs[0].Tables[0];//导入列对照
            DataTable dataTable = listDs[1].Tables[0];//导入数据
            // Taken before any filtering, so it counts every row read, including those dropped
            // later.
            result = dataTable.Rows.Count.ToString();//总数为导入数据表行数
            #region 导入组关系初始化关系表
            // Collects one contact-to-group row per accepted contact; it is written after the
            // contacts.
            DataTable relationTable = new DataTable();//导入关系关系表
            relationTable.Columns.Add("CGR_US_Id", typeof(int));//用户ID 
            relationTable.Columns.Add("CGR_CT_Id", typeof(int));//联系ID
            relationTable.Columns.Add("CGR_COG_Id", typeof(int));//关系组ID
            relationTable.Columns.Add("CGR_Create_Date", typeof(int));//创建日期

            int index = 0;
            // Renames data column i to the field for its label; 不导入 and unknown labels get null
            // from SelectZD and keep their original name. Afterwards the columns CT_Name,
            // CT_Moblie1 and CGR_COG_Id must exist, since the row loop reads them by name and a
            // missing one throws.
            for (; index < cDataTable.Rows.Count; index++)
            {
                string zd = SelectZD(cDataTable.Rows[index]["column"].ToString());//获取数据字段
                if (zd != null) 
                {
                    dataTable.Columns[index].ColumnName = zd;//动态替换数据列到联系人字典
                }
            }
            #endregion
            #region 导入联系人数据初始化联系人表
            //为联系人表添加字典不存在的列
            dataTable.Columns.Add("CT_Id", typeof(int));
            dataTable.Columns.Add("CT_US_Id", typeof(int));
            dataTable.Columns.Add("US_PinyinShort", typeof(string));
            dataTable.Columns.Add("US_Pinyin", typeof(string));

            // inSum counts down the remaining quota, so rows past the limit are counted in
            // sanerror instead of being inserted.
            int inSum = ContactBLL.YuCount();//获取剩余导入人数
            // The first accepted row uses this id as returned, and each later accepted row adds 1,
            // giving consecutive ids.
            int id = GetMaxIdforInto();//获取最大值ID
            #endregion
            int mid = 0;
            // Keys are name and mobile joined by a tab. Tabs are stripped from both values first,
            // so the join cannot merge two different pairs into one key.
            ArrayList added = new ArrayList();//本次已接受的姓名与手机
            index = 0;
            for (; index < dataTable.Rows.Count; index++)//每行遍历
            {
                //以下变量影响导入条数 
                string ct_name = dataTable.Rows[index]["CT_Name"].ToString().Replace("\t", "").Replace("\n", "").Trim();
                string ct_moblie = dataTable.Rows[index]["CT_Moblie1"].ToString().Replace("\t", "").Replace("\n", "").Trim();
                string cog_id = dataTable.Rows[index]["CGR_COG_Id"].ToString().Replace("\t", "").Replace("\n", "").Trim();
                //姓名或手机号不规范的数据条数
                if (ct_name == "" || ct_moblie == "" || !phoneRegex(ct_moblie))
                {
                    // A row fails when its name or mobile is blank after stripping tabs, newlines
                    // and spaces, or when the mobile fails phoneRegex; for example, 13812345678
                    // passes and 12345 fails.
                    faerror++;
                    // Removing the row and stepping index back keeps the loop on the row that slid
                    // into this position; each rejection below does the same.
                    dataTable.Rows.RemoveAt(index);
                    index--;
                    continue;
                }
                //联系人存在（库中或本文件前面的行中）
                if (ContactDAL.IsExsit(ct_name, ct_moblie) || added.Contains(ct_name + "\t" + ct_moblie))
                {
                    // Duplicates are checked against stored contacts and against rows accepted
                    // earlier in this file, so a pair repeated in the file is imported once.
                    yierror++;
                    dataTable.Rows.RemoveAt(index);
                    index--;
                    continue;
                }                 
                //是否超出限制 
                if (inSum <= 0)
                {
                    // Checked after validation and duplicates, so an invalid or duplicate row
                    // never uses up quota and is counted only under its own error.
                    sanerror++;
                    dataTable.Rows.RemoveAt(index);
                    index--;
                    continue;
                }
                //自动更新一些列的数据 
                inSum--;
                added.Add(ct_name + "\t" + ct_moblie);
                // Index 0 here is always the first accepted row, because every rejected row before
                // it was removed.
                if (index != 0)
                    id++;
                // The id is M_Id's digits followed by id's digits, so M_Id 12 and id 305 give
                // 12305. int.Parse throws OverflowException if the joined number exceeds
                // int.MaxValue.
                mid = int.Parse(UserSession.CurrentUser.M_Id.ToString() + id.ToString());
                dataTable.Rows[index]["CT_Id"] = mid;
                
                // CT_Sex is cleaned only when some file column was mapped to it.
                if (dataTable.Columns["CT_Sex"] != null)
                {
                    string sex = dataTable.Rows[index]["CT_Sex"].ToString().Replace("\t", "").Replace("\n", "").Trim();
                    dataTable.Rows[index]["CT_Sex"] = sex;
                }
                dataTable.Rows[index]["CT_US_Id"] = UserSession.CurrentUser.id;
                // Both pinyin columns are built from the cleaned name.
                dataTable.Rows[index]["US_PinyinShort"] = PinYin.ConvertToPinYinShort(ct_name);
                dataTable.Rows[index]["US_Pinyin"] = PinYin.ConvertToPinYinAll(ct_name);
                //自动添加分组关系 
                DataRow newRelation = relationTable.NewRow();
                newRelation["CGR_US_Id"] = UserSession.CurrentUser.id;
                newRelation["CGR_CT_Id"] = mid;
                // The row's group text is turned into an id by GroupDAL.SelectOrInsertIdByName;
                // CGR_Create_Date is left unset.
                newRelation["CGR_COG_Id"] = GroupDAL.SelectOrInsertIdByName(cog_id);
                relationTable.Rows.Add(newRelation);
            }
            // The group column is dropped before the contact insert, since its value is already in
            // relationTable; contacts are inserted before their relation rows.
            dataTable.Columns.Remove("CGR_COG_Id");
            ContactDAL.InsertAll(dataTable);
            RelationDAL.InsertAll(relationTable);
            return result + "+" + faerror.ToString() + "+" + yierror.ToString() + "+" + sanerror.ToString();//返回结果
        }


        /// <summary>
        /// Puts every row into one group by adding a 分组 mapping row and a CGR_COG_Id column holding
        /// name, then running InputAll. The caller's two tables are changed in place before they
        /// are copied.
        /// </summary>
        public static string InputAll(List<DataSet> listDs,string name)
        {
            List<DataSet> newlistDs = new List<DataSet>();

            DataTable cDataTable = listDs[0].Tables[0];//导入列对照

            // Fills the first column of the new mapping row, so the appended data column maps to
            // CGR_COG_Id through SelectZD.
            cDataTable.Rows.Add(new object[] { "分组" });

            DataTable dataTable = listDs[1].Tables[0];//导入数据
            dataTable.Columns.Add("CGR_COG_Id");
            int index = 0;
            for (; index < dataTable.Rows.Count; index++)
            {
                dataTable.Rows[index]["CGR_COG_Id"] = name;
            }


            DataSet newlistDs1 = new DataSet();
            // Copies are needed because a DataTable already in a DataSet cannot be added to
            // another.
            DataTable cDataTable1 = cDataTable.Copy();
            newlistDs1.Tables.Add(cDataTable1);

            DataSet newlistDs2 = new DataSet();
            DataTable cDataTable2 = dataTable.Copy();
            newlistDs2.Tables.Add(cDataTable2);

            newlistDs.Add(newlistDs1);
            newlistDs.Add(newlistDs2);
            return InputAll(newlistDs);
        } 
        #endregion

        #region 联系人查询信息
        public static DataTable SelectAll() 
        {
            return DAL.ContactDAL.SelectAll();
        }
        public static DataTable SelectById(int id) 
        {
            return DAL.ContactDAL.SelectById(id);
        }
        public static DataTable SelectByActiveId(int id) 
        {
            return null;
        }
        public static DataTable SelectByGroupId(int id)
        {
            return DAL.ContactDAL.SelectByGroupId(id);
        }
        public static DataTable SelectByGroupIdAndKey(int Id, string key)
        {
            return DAL.ContactDAL.SelectByGroupIdAndKey(Id,key);
        }
        public static DataTable SelectAllLink(string key)
        {
            return DAL.ContactDAL.SelectAllLink(key);
        }
        public static DataTable SelectAllLink2(string key)
        {
            return DAL.ContactDAL.SelectAllLink2(key);
        }
		#endregion

        #region 静态方法拓展
        /// <summary>
        /// Builds the 31 selectable labels, each with show 0. Row order matters: SelectInputByPath
        /// marks rows 1, 2 and 4 by index for 姓名, 手机1 and 邮件, so reordering rows here changes those
        /// suggestions. Row 0, 不导入, has no entry in SelectZD.
        /// </summary>
        private static DataTable NewsHerdTable() 
        {
            DataTable newcolumns = new DataTable();
            newcolumns.Columns.Add("column", typeof(string));
            newcolumns.Columns.Add("show", typeof(int));
            DataRow newRow = newcolumns.NewRow();
            newRow["column"] = "不导入";
            newRow["show"] = "0";
            newcolumns.Rows.Add(newRow);
            DataRow newRow2 = newcolumns.NewRow();
            newRow2["column"] = "姓名";
            newRow2["show"] = "0";
            newcolumns.Rows.Add(newRow2);
            DataRow newRow3 = newcolumns.NewRow();
            newRow3["column"] = "手机1";
            newRow3["show"] = "0";
            newcolumns.Rows.Add(newRow3);
            DataRow newRow4 = newcolumns.NewRow();
            newRow4["column"] = "分组";
            newRow4["show"] = "0";
            newcolumns.Rows.Add(newRow4);
            DataRow newRow5 = newcolumns.NewRow();
            newRow5["column"] = "邮件";
            newRow5["show"] = "0";
            newcolumns.Rows.Add(newRow5);
            DataRow newRow6 = newcolumns.NewRow();
            newRow6["column"] = "手机2";
            newRow6["show"] = "0";
            newcolumns.Rows.Add(newRow6);
            DataRow newRow7 = newcolumns.NewRow();
            newRow7["column"] = "昵称";
            newRow7["show"] = "0";
            newcolumns.Rows.Add(newRow7);
            DataRow newRow8 = newcolumns.NewRow();
            newRow8["column"] = "性别";
            newRow8["show"] = "0";
            newcolumns.Rows.Add(newRow8);
            DataRow newRow9 = newcolumns.NewRow();
            newRow9["column"] = "生日";
            newRow9["show"] = "0";
            newcolumns.Rows.Add(newRow9);
            DataRow newRow10 = newcolumns.NewRow();
            newRow10["column"] = "民族";
            newRow10["show"] = "0";
            newcolumns.Rows.Add(newRow10);
            DataRow newRow11 = newcolumns.NewRow();
            newRow11["column"] = "政治面貌";
            newRow11["show"] = "0";
            newcolumns.Rows.Add(newRow11);
            DataRow newRow12 = newcolumns.NewRow();
            newRow12["column"] = "学历";
            newRow12["show"] = "0";
            newcolumns.Rows.Add(newRow12);
            DataRow newRow13 = newcolumns.NewRow();
            newRow13["column"] = "邮编";
            newRow13["show"] = "0";
            newcolumns.Rows.Add(newRow13);
            DataRow newRow14 = newcolumns.NewRow();
            newRow14["column"] = "专业特长";
            newRow14["show"] = "0";
            newcolumns.Rows.Add(newRow14);
            DataRow newRow15 = newcolumns.NewRow();
            newRow15["column"] = "社会职务";
            newRow15["show"] = "0";
            newcolumns.Rows.Add(newRow15);
            DataRow newRow16 = newcolumns.NewRow();
            newRow16["column"] = "个人履历";
            newRow16["show"] = "0";
            newcolumns.Rows.Add(newRow16);
            DataRow newRow17 = newcolumns.NewRow();
            newRow17["column"] = "奖惩记录";
            newRow17["show"] = "0";
            newcolumns.Rows.Add(newRow17);
            DataRow newRow18 = newcolumns.NewRow();
            newRow18["column"] = "电话";
            newRow18["show"] = "0";
            newcolumns.Rows.Add(newRow18);
            DataRow newRow19 = newcolumns.NewRow();
            newRow19["column"] = "公司电话2";
            newRow19["show"] = "0";
            newcolumns.Rows.Add(newRow19);
            DataRow newRow20 = newcolumns.NewRow();
            newRow20["column"] = "公司邮件1";
            newRow20["show"] = "0";
            newcolumns.Rows.Add(newRow20);
            DataRow newRow21 = newcolumns.NewRow();
            newRow21["column"] = "公司";
            newRow21["show"] = "0";
            newcolumns.Rows.Add(newRow21);
            DataRow newRow22 = newcolumns.NewRow();
            newRow22["column"] = "部门";
            newRow22["show"] = "0";
            newcolumns.Rows.Add(newRow22);
            DataRow newRow23 = newcolumns.NewRow();
            newRow23["column"] = "职位";
            newRow23["show"] = "0";
            newcolumns.Rows.Add(newRow23);
            DataRow newRow24 = newcolumns.NewRow();
            newRow24["column"] = "传真";
            newRow24["show"] = "0";
            newcolumns.Rows.Add(newRow24);
            DataRow newRow25 = newcolumns.NewRow();
            newRow25["column"] = "QQ";
            newRow25["show"] = "0";
            newcolumns.Rows.Add(newRow25);
            DataRow newRow26 = newcolumns.NewRow();
            newRow26["column"] = "MSN";
            newRow26["show"] = "0";
            newcolumns.Rows.Add(newRow26);
            DataRow newRow27 = newcolumns.NewRow();
            newRow27["column"] = "网站";
            newRow27["show"] = "0";
            newcolumns.Rows.Add(newRow27);
            DataRow newRow28 = newcolumns.NewRow();
            newRow28["column"] = "家庭地址";
            newRow28["show"] = "0";
            newcolumns.Rows.Add(newRow28);
            DataRow newRow29 = newcolumns.NewRow();
            newRow29["column"] = "公司地址";
            newRow29["show"] = "0";
            newcolumns.Rows.Add(newRow29);
            DataRow newRow30 = newcolumns.NewRow();
            newRow30["column"] = "描述";
            newRow30["show"] = "0";
            newcolumns.Rows.Add(newRow30);
            DataRow newRow31 = newcolumns.NewRow();
            newRow31["column"] = "公司邮件2";
            newRow31["show"] = "0";
            newcolumns.Rows.Add(newRow31);
            return newcolumns;
        }//创列表

        /// <summary>
        /// Maps an import label to its contact field. 分组 maps to CGR_COG_Id, which InputAll sends
        /// to the relation table, and unknown labels return null.
        /// </summary>
        private static string SelectZD(string columnname)
        {
            switch (columnname)
            {
                case "姓名"         :return "CT_Name";
                case "昵称"         :return "CT_Nickname";
                case "性别"         :return "CT_Sex";
                case "民族"         :return "CT_National";
                case "生日"         :return "CT_Birthday";
                case "政治面貌"     :return "CT_PL";
                case "学历"         :return "CT_Education";
                case "邮编"         :return "CT_Zip";
                case "专业特长"     :return "CT_Expertise";
                case "社会职务"     :return "CT_SF";
                case "个人履历"     :return "CT_Biographical";
                case "奖惩记录"     :return "CT_Incentive";
                case "手机1"        :return "CT_Moblie1";
                case "手机2"        :return "CT_Moblie2";
                case "电话"         :return "CT_Tel";
                case "公司电话2"    :return "CT_Tel2";
                case "邮件"         :return "CT_Email";
                case "公司邮件1"    :return "CT_Email1";
                case "公司邮件2"    :return "CT_Email2";
                case "公司"         :return "CT_Company";
                case "部门"         :return "CT_Department";
                case "职位"         :return "CT_Position";
                case "传真"         :return "CT_Fax";
                case "QQ"           :return "CT_QQ";
                case "MSN"          :return "CT_MSN";
                case "网站"         :return "CT_Url";
                case "家庭地址"     :return "CT_Address";
                case "公司地址"     :return "CT_Address2";
                case "描述"         :return "CT_Desc";
                case "分组"         :return "CGR_COG_Id";
                default: return null;
            }
        }
        /// <summary>
        /// Reverses SelectZD for export, except that 分组 comes from COG_Name, the group name column
        /// Print adds. CGR_COG_Id therefore returns null here and is removed.
        /// </summary>
        private static string SelectDZ(string columnname)
        {
            switch (columnname)
            {
                case "CT_Name"          : return  "姓名";
                case "CT_Nickname"      : return  "昵称";
                case "CT_Sex"           : return  "性别";
                case "CT_National"      : return  "民族";
                case "CT_Birthday"      : return  "生日";
                case "CT_PL"            : return  "政治面貌";
                case "CT_Education"     : return  "学历";
                case "CT_Zip"           : return  "邮编";
                case "CT_Expertise"     : return  "专业特长";
                case "CT_SF"            : return  "社会职务";
                case "CT_Biographical"  : return  "个人履历";
                case "CT_Incentive"     : return  "奖惩记录";
                case "CT_Moblie1"       : return  "手机1";
                case "CT_Moblie2"       : return  "手机2";
                case "CT_Tel"           : return  "电话";
                case "CT_Tel2"          : return  "公司电话2";
                case "CT_Email"         : return  "邮件";
                case "CT_Email1"        : return  "公司邮件1";
                case "CT_Email2"        : return  "公司邮件2";
                case "CT_Company"       : return  "公司";
                case "CT_Department"    : return  "部门";
                case "CT_Position"      : return  "职位";
                case "CT_Fax"           : return  "传真";
                case "CT_QQ"            : return  "QQ";
                case "CT_MSN"           : return  "MSN";
                case "CT_Url"           : return  "网站";
                case "CT_Address"       : return  "家庭地址";
                case "CT_Address2"      : return  "公司地址";
                case "CT_Desc"          : return  "描述";
                case "COG_Name"         : return  "分组";
                default: return null;

            }
        }   
        #endregion

        /// <summary>
        /// Any value of 6 to 12 characters starting with 114 passes without the pattern; the length
        /// test comes first, so shorter strings never reach Substring. Otherwise the value needs an
        /// optional leading 0, then 13, 15 or 18 and eight more digits: 13912345678 and
        /// 013912345678 pass, 14712345678 fails. Null throws.
        /// </summary>
        public static bool phoneRegex(string _phone)
        {
            if (_phone.Length <= 12 && _phone.Length > 5 && _phone.Substring(0, 3) == "114")
            {
                return true;
            }
            string pattern = "^0{0,1}(13[0-9]|15[0-9]|18[0-9])[0-9]{8}$";
            Regex regex = new Regex(pattern);
            if (regex.IsMatch(_phone))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
         
        /// <summary>
        /// 根据关键字进行模糊查询
        /// </summary>
        public static DataTable SelectByKey(string key) 
        {
            return ContactDAL.SelectByKey(key);
        }

        public static string getEmailById(string id)
        {
            return ContactDAL.getEmailById(id);
        }
        /// <summary>
        /// 联系人打印
        /// </summary>
        public static void Print(DataTable DT_Head_mode1)
        {
            // Works on a copy, so the caller's table keeps its columns. The input must have
            // CGR_COG_Id, and each row's group name is looked up separately with
            // GroupDAL.SelectNameById.
            DataTable newTable = DT_Head_mode1.Copy();
            newTable.Columns.Add("COG_Name", typeof(string));
            int index = 0;
            for ( ; index < newTable.Rows.Count; index++)
            {
                newTable.Rows[index]["COG_Name"] = GroupDAL.SelectNameById(newTable.Rows[index]["CGR_COG_Id"].ToString());
            }
            //转化导出表字典   
            index = 0;
            // Columns with a SelectDZ entry are renamed to their label and all others are removed,
            // with index stepped back after each removal. CGR_COG_Id goes here, and the group
            // survives as 分组.
            for (; index < newTable.Columns.Count; index++)
            {
                string zd = SelectDZ(newTable.Columns[index].ToString());//获取数据字段
                if (zd != null)
                {
                    newTable.Columns[index].ColumnName = zd;//动态替换数据到联系人字典
                }
                else
                {
                    newTable.Columns.RemoveAt(index);
                    index--;
                }
            }
            GridToExcel export = new GridToExcel();
            export.Table2Excel(newTable, true);
        }

        /// <summary>
        /// Checks by contact id, unlike the name-plus-mobile overload.
        /// </summary>
        public static bool IsExsit(string CT_ID)
        {
            return ContactDAL.IsExsit(CT_ID);
        }
        /// <summary>
        /// Uses the current user's id, so UserSession.CurrentUser must be set.
        /// </summary>
        public static void ContactInit() 
        {
            ContactDAL.ContactInit(UserSession.CurrentUser.id);
        }
    }
}
