/*
 * Holds two static connection strings: an OLE DB string for a Jet database file under the current
 * user's App_Path, and a SQL Server string.
 */
namespace DAL
{
    public class Appsetting
    {
        public Appsetting()
        {
        }


        /// <summary>
        /// The path is read from UserSession once, when the class is first used, so later changes
        /// to App_Path are not reflected here.
        /// </summary>
        public readonly static string CONN_STRING_NON_DTC=@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+PublicMethods.UserSession.CurrentUser.App_Path+"\\VIP_Manage.mdb; Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
      
        /// <summary>
        /// 定义数据库连接字符串为共有的静态字符串
        /// </summary>
        public static string ConnectionString =@"Data Source=203.0.113.10;Initial Catalog=VIP_MANANGE;User ID=sa;Password=YOUR_DB_PASSWORD;Trusted_Connection=False";
    }
}
