/*
 * Reads Recommend_SMS through DBClass: every row, the rows of one RES_Type, the distinct RES_Type
 * values, and the highest RES_Sys_Id.
 */
namespace DAL
{
    using System;
    using System.Data;

    public class RecommendMessageDAL
    {
        public static DataTable SelectAll()
        {
            string strSql = "select * from Recommend_SMS ";
            return DBClass.GetDataTable(strSql);
        }

        public static DataTable SelectByType(string type)
        {
            // type has its single quotes doubled, so a value like A'B is matched literally.
            string strSql = "select * from Recommend_SMS where RES_Type='" + (type == null ? null : type.Replace("'", "''")) + "'";
            return DBClass.GetDataTable(strSql);
        }

        public static DataTable SelectType()
        {
            string strSql = "select RES_Type from Recommend_SMS group by RES_Type ";
            return DBClass.GetDataTable(strSql);
        }

        /// <summary>
        /// An empty string from ExecuteScalar is turned into "0", so callers always get a numeric
        /// text.
        /// </summary>
        public static string GetSys_SMS()
        {
            string result = DBClass.ExecuteScalar("select max(RES_Sys_Id) from Recommend_SMS");
            if (result == "")
            {
                return "0";
            }
            return result;
        }
    }
}
