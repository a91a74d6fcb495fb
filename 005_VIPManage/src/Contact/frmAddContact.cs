/*
 * Lets the user add a contact to group COG_Id or edit contact CT_Id, depending on the Mode the
 * constructor sets. On load, each TextBox on the info tab is filled from the contact row, using
 * the TextBox's Tag as the column name, and the notes and tasks grids are bound for CT_Id. Saving
 * checks the name and the mobile number and collects the same Tag-keyed values into a Hashtable.
 * It then updates or adds the contact and saves the note edits under the resulting id.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace VIP_Manage.Contact
{
    /// <summary>
    /// 添加/编辑联系人：mode 为 "add" 时添加到分组 gid，为 "edit" 时编辑联系人 id
    /// </summary>
    public partial class frmAddContact : ParentForm
    {
        /// <summary>
        /// Set by the constructor. In add mode, a successful save replaces it with the new
        /// contact's id, so the note save that follows uses that id.
        /// </summary>
        int CT_Id = 0;//联系人ID
        string Mode = "";//add:添加 edit:编辑
        int COG_Id = 0;//添加到的分组ID
        /// <summary>
        /// Kept as a field because the notes grid edits its first table in place, and btnSave_Click
        /// passes the whole DataSet back to be saved.
        /// </summary>
        DataSet dsNote = null;//备忘录

        public frmAddContact(int id, string mode, int gid)
        {
            InitializeComponent();
            CT_Id = id;
            Mode = mode;
            COG_Id = gid;
        }

        private void frmAddContact_Load(object sender, EventArgs e)
        {
            if (Mode == "edit")
            {
                this.Text = "编辑联系人";
                DataTable dt = BLL.ContactBLL.SelectById(CT_Id);
                if (dt.Rows.Count > 0)
                {
                    //文本框的Tag是联系人表的列名
                    foreach (Control c in tabInfo.Controls)
                    {
                        if (c is TextBox)
                        {
                            c.Text = dt.Rows[0][c.Tag.ToString()].ToString();
                        }
                    }
                }
                string groups = "";
                foreach (DataRow dr in BLL.GroupBLL.SelectGroupByCTID(CT_Id).Rows)
                {
                    groups += dr["COG_Name"].ToString() + " ";
                }
                // Each group name is followed by a space, so groups A and B give "A B ". When
                // there are no rows, groups stays empty and 未分组 is shown instead.
                lblGroup.Text = "分组：" + (groups == "" ? "未分组" : groups);
            }
            else
            {
                this.Text = "添加联系人";
                DataTable dtG = BLL.GroupBLL.SelectById(COG_Id);
                if (dtG.Rows.Count > 0)
                {
                    lblGroup.Text = "分组：" + dtG.Rows[0]["COG_Name"].ToString();
                }
            }
            dsNote = BLL.NoteBookBLL.SelectDsByCT_Id(CT_Id);
            dgvNote.AutoGenerateColumns = false;
            dgvTask.AutoGenerateColumns = false;
            dgvNote.DataSource = dsNote.Tables[0];
            dgvTask.DataSource = BLL.TaskBLL.SelectByCT_Id(CT_Id);
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("姓名不能为空！");
                return;
            }
            if (!BLL.ContactBLL.phoneRegex(txtMobile.Text.Trim()))
            {
                MessageBox.Show("请检测你所输入的手机号是否正确！");
                return;
            }
            Hashtable ht = new Hashtable();
            foreach (Control c in tabInfo.Controls)
            {
                if (c is TextBox)
                {
                    ht[c.Tag.ToString()] = c.Text.Trim();
                }
            }
            if (Mode == "edit")
            {
                BLL.ContactBLL.Update(ht, CT_Id);
            }
            else
            {
                // A result of -1 or 0 is a refusal that shows a message and keeps the dialog open.
                // Any other value is taken as the new contact's id.
                int n = BLL.ContactBLL.Add(ht, COG_Id);
                if (n == -1)
                {
                    MessageBox.Show("当前名片位已满！请联系客服增加名片位。");
                    return;
                }
                if (n == 0)
                {
                    MessageBox.Show("你所要添加的联系人已存在！");
                    return;
                }
                CT_Id = n;
            }
            // Commits a cell that is still being edited, then commits the current row into
            // dsNote's table, so UpOrInsert sees the last typed value.
            dgvNote.EndEdit();
            this.BindingContext[dsNote.Tables[0]].EndCurrentEdit();
            BLL.NoteBookBLL.UpOrInsert(dsNote, CT_Id);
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
