/*
 * Edits contact-to-group membership as a grid with one row per contact and one checkbox column per
 * group, the columns added at load. Load records each existing membership in hsOld under
 * "contactId,groupId". Save compares every checkbox against hsOld and passes only the differences
 * to RelationBLL.UpdateAll, using the same key format and "True"/"False" values.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace VIP_Manage
{
    /// <summary>
    /// 联系人分组关系：每行一个联系人，每个自定义分组一列，勾选表示联系人在该组中
    /// </summary>
    public partial class frmContactGroup : ParentForm
    {
        /// <summary>
        /// Only the presence of a key matters; the stored value is never read. It is filled only
        /// during Load.
        /// </summary>
        Hashtable hsOld = new Hashtable();//打开时已有的关系，键为"联系人ID,分组ID"

        public frmContactGroup()
        {
            InitializeComponent();
        }

        private void frmContactGroup_Load(object sender, EventArgs e)
        {
            DataTable dtGroup = BLL.GroupBLL.SelectGroup();
            foreach (DataRow dr in dtGroup.Rows)
            {
                DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                // The column Name is the group id, so cells can be looked up by id and Save can
                // rebuild keys from column names.
                col.Name = dr["COG_Id"].ToString();
                col.HeaderText = dr["COG_Name"].ToString();
                col.Width = 60;
                dgvRelation.Columns.Add(col);
            }
            DataTable dtContact = BLL.ContactBLL.SelectAllLink("");
            foreach (DataRow dr in dtContact.Rows)
            {
                int index = dgvRelation.Rows.Add();
                DataGridViewRow row = dgvRelation.Rows[index];
                // The row Tag holds the contact id as a string and is combined with column names
                // to form keys.
                row.Tag = dr["CT_Id"].ToString();
                row.Cells["colName"].Value = dr["CT_Name"].ToString();
                row.Cells["colMobile"].Value = dr["CT_Moblie1"].ToString();
                foreach (DataRow g in BLL.GroupBLL.SelectGroupByCTID(int.Parse(dr["CT_Id"].ToString())).Rows)
                {
                    string gid = g["CGR_COG_Id"].ToString();
                    // Memberships in groups that SelectGroup did not return have no column, so
                    // they are neither shown nor recorded.
                    if (dgvRelation.Columns.Contains(gid))
                    {
                        row.Cells[gid].Value = true;
                        hsOld[row.Tag + "," + gid] = true;
                    }
                }
            }
        }

        //保存：只提交改动过的关系
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so that the last click is counted.
            dgvRelation.EndEdit();
            Hashtable hs = new Hashtable();
            foreach (DataGridViewRow row in dgvRelation.Rows)
            {
                // Starts at 2 to skip the name and mobile columns, because the group columns were
                // appended after them.
                for (int i = 2; i < dgvRelation.Columns.Count; i++)
                {
                    string key = row.Tag + "," + dgvRelation.Columns[i].Name;
                    // A cell that was never set (null) counts as unchecked.
                    bool isChecked = row.Cells[i].Value != null && (bool)row.Cells[i].Value;
                    // For example, checked now but absent from hsOld gives "True"; unchecked but
                    // present gives "False"; unchanged pairs are left out.
                    if (isChecked != hsOld.Contains(key))
                    {
                        hs[key] = isChecked.ToString();
                    }
                }
            }
            BLL.RelationBLL.UpdateAll(hs);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
