/*
 * Stores saved login accounts and simple settings in config.xml, whose root element is config.
 * Each account is a user element with five children in a fixed order (name, pwd, isauto,
 * isremember, LoginTime), and every reader and updater addresses them by position, so that order
 * is part of the file format. Every method loads the file fresh from disk, and the writers save it
 * back, so no document stays in memory between calls. AddXml records a login, and the Select
 * methods turn user elements into DataTables ordered by most recent LoginTime.
 */
using System;
using System.Xml;
using System.Data;

namespace PublicMethods
{
    public class XMLConfig
    {
        /// <summary>
        /// This static initializer runs once, on first use of the class, so the path keeps whatever
        /// App_Path held then.
        /// </summary>
        public static string path = UserSession.CurrentUser.App_Path + "\\config.xml";

        /// <summary>
        /// IsExist runs first and, on a name match, updates that user element in place; a new
        /// element is appended only when nothing matches. The final save is needed on both paths
        /// because both change only the in-memory document.
        /// </summary>
        public static void AddXml(string name, string pwd, bool isauto, bool isremember)
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(path);
            if (!IsExist(xmldoc, name, pwd, isauto, isremember))
            {
                AddSubXml(xmldoc, name, pwd, isauto, isremember);
            }
            xmldoc.Save(path);
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        /// <param name="xmldoc"></param>
        public static void AddSubXml(System.Xml.XmlDocument xmldoc, string name, string pwd, bool isauto, bool isremember)
        {
            System.Xml.XmlElement e;
            // The new elements take the root's namespace, so they sit alongside config's existing
            // children.
            e = xmldoc.CreateElement("", "user", xmldoc.DocumentElement.NamespaceURI);

            System.Xml.XmlElement xe0;
            xe0 = xmldoc.CreateElement("", "name", xmldoc.DocumentElement.NamespaceURI);
            xe0.InnerText = name;
            e.AppendChild(xe0);

            System.Xml.XmlElement xe1;
            xe1 = xmldoc.CreateElement("", "pwd", xmldoc.DocumentElement.NamespaceURI);
            xe1.InnerText = pwd;
            e.AppendChild(xe1);

            System.Xml.XmlElement xe2;
            xe2 = xmldoc.CreateElement("", "isauto", xmldoc.DocumentElement.NamespaceURI);
            // bool.ToString writes "True" or "False"; SelectByCode lowercases before comparing, so
            // the check still matches.
            xe2.InnerText = isauto.ToString();
            e.AppendChild(xe2);

            System.Xml.XmlElement xe3;
            xe3 = xmldoc.CreateElement("", "isremember", xmldoc.DocumentElement.NamespaceURI);
            xe3.InnerText = isremember.ToString();
            e.AppendChild(xe3);

            System.Xml.XmlElement xe4;
            xe4 = xmldoc.CreateElement("", "LoginTime", xmldoc.DocumentElement.NamespaceURI);
            // This zero-padded, fixed-width format makes string order equal time order, which the
            // LoginTime desc sorts rely on. Two logins within the same minute compare equal.
            xe4.InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            e.AppendChild(xe4);

            // The root is found by name, so the file's root element must be config; the new user
            // is appended after its existing children.
            System.Xml.XmlNode root = xmldoc.SelectSingleNode("config");
            root.AppendChild(e);
        }

        /// <summary>
        /// 根据Key查询用户
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static System.Data.DataTable SelectByKey(string key)
        {
            System.Data.DataTable dt = SelectAll();
            if (dt.Rows.Count > 0)
            {
                // Doubling single quotes keeps the key inside the filter's string literal. A null
                // key becomes "", and "name like '%'" then matches every row.
                string safeKey = (key ?? "").Replace("'", "''");
                // This is a prefix match: key "ab" keeps "ab" and "abc" but not "cab". The rows
                // come back ordered by LoginTime descending.
                System.Data.DataRow[] rows = dt.Select("name like '" + safeKey + "%'", "LoginTime desc");
                // Clone copies only the columns, and ImportRow then copies each match. An empty
                // SelectAll table skips this block and is returned as is.
                System.Data.DataTable NewTable = dt.Clone();
                for (int k = 0; k < rows.Length; k++)
                {
                    NewTable.ImportRow(rows[k]);
                }
                dt = NewTable;
            }
            return dt;
        }
        /// <summary>
        /// 根据Code查询用户
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static System.Data.DataTable SelectByCode(string code, string charName)
        {
            System.Data.DataTable dt = SelectAll();
            System.Data.DataTable NewTable = dt.Clone();
            if (dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    // charName must be one of the five column names or the indexer throws. A row
                    // counts only if its name equals code exactly and its flag reads true in any
                    // letter case.
                    if (dt.Rows[m]["name"].ToString() == code && dt.Rows[m][charName].ToString().ToLower() == "true")
                    {
                        NewTable.ImportRow(dt.Rows[m]);
                        // The loop stops at the first hit, so at most one row is returned. Because
                        // SelectAll sorts by LoginTime desc, among duplicate names this is the
                        // most recently updated one.
                        break;
                    }
                }
            }
            return NewTable;
        }
        /// <summary>
        /// 根据Code查询用户
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static System.Data.DataTable SelectByCode(string code)
        {
            System.Data.DataTable dt = SelectAll();
            System.Data.DataTable NewTable = dt.Clone();
            if (dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    // An exact, case-sensitive name match with no flag check; every matching row
                    // is kept, in LoginTime desc order.
                    if (dt.Rows[m]["name"].ToString() == code)
                    {
                        NewTable.ImportRow(dt.Rows[m]);
                    }
                }
            }
            return NewTable;
        }
        /// <summary>
        /// 获取所有User
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataTable SelectAll()
        {
            // All five columns are strings, so the flags keep their "True"/"False" text and
            // LoginTime sorts as text.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("pwd", typeof(string));
            dt.Columns.Add("isauto", typeof(string));
            dt.Columns.Add("isremember", typeof(string));
            dt.Columns.Add("LoginTime", typeof(string));
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(path);
            // Only user children become rows. Other children of config are skipped here;
            // GetConfigByChar and UpdateConfigByChar reach those by tag.
            XmlNode node = xmldoc.SelectSingleNode("config");
            XmlNodeList xmlList = node.ChildNodes;
            foreach (System.Xml.XmlNode xn1 in xmlList)
            {
                if (xn1.Name == "user")
                {
                    XmlNodeList xnl = xn1.ChildNodes;
                    DataRow dr = dt.NewRow();
                    // Children are read by position, not by tag, so a user element with fewer than
                    // five child nodes makes Item return null and the read throws.
                    dr["name"] = xnl.Item(0).InnerText;
                    dr["pwd"] = xnl.Item(1).InnerText;
                    dr["isauto"] = xnl.Item(2).InnerText;
                    dr["isremember"] = xnl.Item(3).InnerText;
                    dr["LoginTime"] = xnl.Item(4).InnerText;
                    dt.Rows.Add(dr);
                }
            }
            if (dt.Rows.Count > 0)
            {
                // Sorting through the default view and then ToTable gives a new table whose rows
                // are stored in LoginTime desc order.
                DataView dv = dt.DefaultView;
                dv.Sort = "LoginTime desc";
                dt = dv.ToTable();
            }
            return dt;
        }
        /// <summary>
        /// 判断User是否存在，存在则更新
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <param name="isauto"></param>
        /// <param name="isremember"></param>
        /// <returns></returns>
        public static bool IsExist(System.Xml.XmlDocument xmldoc, string name, string pwd, bool isauto, bool isremember)
        {
            // Besides reporting a match, this overwrites pwd, isauto, isremember and LoginTime on
            // the first user whose first child is name with the given text. The changes stay in
            // memory until AddXml saves them.
            int i = 0;
            System.Xml.XmlNode node = xmldoc.SelectSingleNode("config");
            System.Xml.XmlNodeList xmlList = node.ChildNodes;
            foreach (System.Xml.XmlNode xn1 in xmlList)
            {
                if (xn1.Name == "user")
                {
                    System.Xml.XmlNodeList xnl = xn1.ChildNodes;
                    if (xnl.Item(0).Name == "name" && xnl.Item(0).InnerText == name)
                    {
                        i++;
                        xnl.Item(1).InnerText = pwd;
                        xnl.Item(2).InnerText = isauto.ToString();
                        xnl.Item(3).InnerText = isremember.ToString();
                        xnl.Item(4).InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        // The break stops at the first match, so i ends as 0 or 1, and any later
                        // duplicates are left untouched.
                        break;
                    }
                }
            }
            if (i > 0) { return true; } else { return false; }
        }
        /// <summary>
        /// 更新User配置
        /// </summary>
        /// <param name="code"></param>
        /// <param name="values"></param>
        public static void UpdateUserByChar(string code, string values)
        {
            // Sets the third child, isauto, to values verbatim and refreshes LoginTime.
            // SelectByCode's flag check matches only when values spells true in some letter case.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(path);
            System.Xml.XmlNode node = xmldoc.SelectSingleNode("config");
            System.Xml.XmlNodeList xmlList = node.ChildNodes;
            foreach (System.Xml.XmlNode xn1 in xmlList)
            {
                if (xn1.Name == "user")
                {
                    System.Xml.XmlNodeList xnl = xn1.ChildNodes;
                    if (xnl.Item(0).Name == "name" && xnl.Item(0).InnerText == code)
                    {
                        xnl.Item(2).InnerText = values;
                        xnl.Item(4).InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        // The file is saved only on a match; an unknown name leaves it unchanged,
                        // and nothing reports this.
                        xmldoc.Save(path);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 更新密码
        /// </summary>
        /// <param name="code"></param>
        /// <param name="values"></param>
        public static void UpdatePwsByChar(string code, string values)
        {
            // Follows the same walk as UpdateUserByChar but overwrites the second child, pwd, and
            // refreshes LoginTime.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(path);
            System.Xml.XmlNode node = xmldoc.SelectSingleNode("config");
            System.Xml.XmlNodeList xmlList = node.ChildNodes;
            foreach (System.Xml.XmlNode xn1 in xmlList)
            {
                if (xn1.Name == "user")
                {
                    System.Xml.XmlNodeList xnl = xn1.ChildNodes;
                    if (xnl.Item(0).Name == "name" && xnl.Item(0).InnerText == code)
                    {
                        xnl.Item(1).InnerText = values;
                        xnl.Item(4).InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        xmldoc.Save(path);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        /// <param name="charName"></param>
        /// <returns></returns>
        public static string GetConfigByChar(string charName)
        {
            // Stays empty when no child of config has the tag charName, so a missing setting reads
            // as an empty string.
            string value = "";
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(path);
            System.Xml.XmlNode node = xmldoc.SelectSingleNode("config");
            System.Xml.XmlNodeList xmlList = node.ChildNodes;
            foreach (System.Xml.XmlNode xn1 in xmlList)
            {
                // Any tag can match, including user: with charName "user", the first account's
                // name text is returned.
                if (xn1.Name == charName)
                {
                    System.Xml.XmlNodeList xnl = xn1.ChildNodes;
                    // Returns the first child node's text; for <x>abc</x> that is abc. An element
                    // with no children makes Item(0) null, and this line throws.
                    value = xnl.Item(0).InnerText;
                    break;
                }
            }
            return value;
        }
        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="charName"></param>
        /// <param name="values"></param>
        public static void UpdateConfigByChar(string charName, string values)
        {
            // Replaces the text of the first config child tagged charName and saves. A missing
            // setting is never created, so an unknown charName leaves the file unchanged.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(path);
            System.Xml.XmlNode node = xmldoc.SelectSingleNode("config");
            System.Xml.XmlNodeList xmlList = node.ChildNodes;
            foreach (System.Xml.XmlNode xn1 in xmlList)
            {
                if (xn1.Name == charName)
                {
                    System.Xml.XmlNodeList xnl = xn1.ChildNodes;
                    xnl.Item(0).InnerText = values;
                    xmldoc.Save(path);
                    break;
                }
            }
        }
    }
}
