/*
 * Reads recommended message texts and their types through RecommendMessageDAL.
 */
using System;
using DAL;
using System.Data;
using Task_Manage;
namespace BLL
{
    public static class RecommendMessageBLL
    {
        public static DataTable SelectAll() 
        {
            return DAL.RecommendMessageDAL.SelectAll();
        }
        /// <summary>
        /// Convert.ToInt32 turns the DAL value into the id given to Task_Process: null gives 0, and
        /// a non-numeric string throws FormatException.
        /// </summary>
        public static void GetSys_SMS() 
        {
            int smsId = Convert.ToInt32(RecommendMessageDAL.GetSys_SMS());
            Task_Process.GetSys_SMS(smsId);
        }
        public static DataTable SelectByType(string type) 
        {
            return DAL.RecommendMessageDAL.SelectByType(type);
        }
        public static DataTable SelectType() 
        {
            return DAL.RecommendMessageDAL.SelectType();
        }
    }
}
