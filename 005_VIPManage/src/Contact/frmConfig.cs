/*
 * Shows each of the user's column-config rows as a checkbox labelled by its desc column, checked
 * when CC_IsVisible is 1. On OK, it writes back the visibility of only the rows the user changed,
 * keyed by CC_Id.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace VIP_Manage.Contact
{
    /// <summary>
    /// 联系人列表显示列设置
    /// </summary>
    public partial class frmConfig : ParentForm
    {
        DataTable dtConfig = null;//用户的列配置

        public frmConfig()
        {
            InitializeComponent();
        }

        private void frmConfig_Load(object sender, EventArgs e)
        {
            dtConfig = BLL.ConfigBLL.SelectUserConfig();
            for (int i = 0; i < dtConfig.Rows.Count; i++)
            {
                clbColumns.Items.Add(dtConfig.Rows[i]["desc"].ToString(), Convert.ToInt32(dtConfig.Rows[i]["CC_IsVisible"]) == 1);
            }
        }

        //确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dtConfig.Rows.Count; i++)
            {
                // Item i matches row i because frmConfig_Load added the items in row order and
                // none are removed.
                int visible = clbColumns.GetItemChecked(i) ? 1 : 0;
                // Unchanged rows are skipped, so pressing OK with no changes sends no updates.
                if (Convert.ToInt32(dtConfig.Rows[i]["CC_IsVisible"]) != visible)
                {
                    Hashtable ht = new Hashtable();
                    ht["CC_IsVisible"] = visible;
                    BLL.ConfigBLL.UpdateUserConfig(ht, Convert.ToInt32(dtConfig.Rows[i]["CC_Id"]));
                }
            }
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
