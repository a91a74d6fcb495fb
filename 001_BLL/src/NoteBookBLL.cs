/*
 * Saves contact notes through NoteBookDAL. UpOrInsert handles an edited DataSet: it splits the
 * first table's rows by RowState, sending new rows to InserAll and changed rows with their id list
 * to UpdateAll. Add writes the current user's id into the record first.
 */
using DAL;
using System.Collections;
using System.Data;
using PublicMethods;
namespace BLL
{
    public static class NoteBookBLL
    {
        public static int Add(Hashtable hs) 
        {
            hs["NOT_US_Id"] = UserSession.CurrentUser.id;
            return DAL.NoteBookDAL.Add(hs);
        }
        public static bool Update(Hashtable hs, int id) 
        {
            return DAL.NoteBookDAL.Update(hs, id);
        }
        public static DataSet UpdateAll(DataSet ds,string nids) 
        {
            return DAL.NoteBookDAL.UpdateAll(ds,nids);
        }
        /// <summary>
        /// Added rows get NOB_CT_Id set to cid before they are copied. Modified rows add their
        /// NOB_Id to a comma list such as "3,7", while Deleted and Unchanged rows are skipped.
        /// Clone copies only the schema, ImportRow keeps each row's state, and a null ds does
        /// nothing.
        /// </summary>
        public static void UpOrInsert(DataSet ds, int cid)
        {
            if (ds != null)
            {
                DataTable insertTable = ds.Tables[0].Clone();
                DataSet usDataSet = ds.Clone();
                string modifiIds = "";
                for (int index = 0; index < ds.Tables[0].Rows.Count;index++)
                {
                    DataRowState row;
                    row = (ds.Tables[0].Rows[index]).RowState;
                    switch (row)
                    {
                        case DataRowState.Added:
                            ds.Tables[0].Rows[index]["NOB_CT_Id"] = cid;
                            insertTable.ImportRow(ds.Tables[0].Rows[index]);
                            break;
                        case DataRowState.Modified:
                            if (modifiIds == "")
                            {
                                modifiIds = ds.Tables[0].Rows[index]["NOB_Id"].ToString();
                            }
                            else 
                            {
                                modifiIds = modifiIds +","+ ds.Tables[0].Rows[index]["NOB_Id"].ToString();
                            }
                            usDataSet.Tables[0].ImportRow(ds.Tables[0].Rows[index]);
                            break;
                        default: break;
                    }
                }

                if (insertTable.Rows.Count > 0) {
                    DAL.NoteBookDAL.InserAll(insertTable);
                }
                if (usDataSet.Tables[0].Rows.Count > 0) {
                    DAL.NoteBookDAL.UpdateAll(usDataSet, modifiIds);
                }
            }
        }

        public static DataTable SelectDtByCT_Id(int id)
        {
            return DAL.NoteBookDAL.SelectDtByCT_Id(id);
        }
        public static DataSet SelectDsByCT_Id(int id) 
        {
            return DAL.NoteBookDAL.SelectDsByCT_Id(id);
        }

    }
}
