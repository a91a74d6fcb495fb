/*
 * Lets the user browse, filter, add and delete task/holiday records in a paged grid and pick one,
 * handing it back through the RC event as "name,send date,id". BindTask is the single refresh
 * path: search, paging, add and delete each change the page or the data and then call it. It
 * clamps the page, fills the grid and enables the paging buttons. The choice reaches the caller
 * only if a handler is attached to RC before OK is pressed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BLL;

namespace VIP_Manage.Task
{
    /// <summary>
    /// 选择节日/提醒（Task_Info），返回 "名称,发送时间,编号"
    /// </summary>
    public partial class frmSelectTask : ParentForm
    {
        /// <summary>
        /// 返回所选任务的委托
        /// </summary>
        public delegate void ReturnContent(string content);
        /// <summary>
        /// 返回事件
        /// </summary>
        public event ReturnContent RC;

        int page = 1;

        public frmSelectTask()
        {
            InitializeComponent();
        }

        private void frmSelectTask_Load(object sender, EventArgs e)
        {
            BindTask();
        }

        private void BindTask()
        {
            // The page count and the data query use the same trimmed keyword, so the clamp below
            // matches the rows actually returned.
            int pageCount = PageBLL.getTaskInfoPage(txtKey.Text.Trim());
            // After a delete or a narrower search the current page can exceed the count. For
            // example, on page 3 with 2 pages left, page becomes 2. If the count is 0, page
            // becomes 0, the label reads "0/0" and both buttons are disabled.
            if (page > pageCount)
            {
                page = pageCount;
            }
            dgvTask.DataSource = PageBLL.getTaskInfoData(page, txtKey.Text.Trim());
            lblPage.Text = page + "/" + pageCount;
            // Disabling the buttons at either end keeps page-- and page++ from leaving the range
            // 1..pageCount.
            btnPrev.Enabled = page > 1;
            btnNext.Enabled = page < pageCount;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new keyword starts again at the first page.
            page = 1;
            BindTask();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            page--;
            BindTask();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            page++;
            BindTask();
        }

        /// <summary>
        /// 添加自定义节日
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show("请输入节日名称！");
                return;
            }
            Hashtable hs = new Hashtable();
            hs["TAI_Name"] = txtName.Text.Trim();
            // The holiday date and the send date are both the picked day, formatted yyyy-MM-dd.
            hs["TAI_Date"] = dtpDate.Value.ToString("yyyy-MM-dd");
            hs["TAI_Send_Date"] = dtpDate.Value.ToString("yyyy-MM-dd");
            hs["TAI_Type"] = "自定义节日";
            hs["TAI_Cycle"] = "每年";
            TaskInfoBLL.Add(hs);
            txtName.Text = "";
            BindTask();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvTask.SelectedRows.Count > 0 && MessageBox.Show("确定要删除该节日吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Deletes by the TAI_Id cell of the first selected row, so the bound data must
                // contain a column with that name.
                TaskInfoBLL.Delete(Convert.ToInt32(dgvTask.SelectedRows[0].Cells["TAI_Id"].Value));
                BindTask();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvTask.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择任务！");
                return;
            }
            DataGridViewRow row = dgvTask.SelectedRows[0];
            // The send date is normalised to yyyy-MM-dd before the three fields are joined with
            // commas.
            string sendTime = Convert.ToDateTime(row.Cells["TAI_Send_Date"].Value).ToString("yyyy-MM-dd");
            if (RC != null)
            {
                RC(row.Cells["TAI_Name"].Value + "," + sendTime + "," + row.Cells["TAI_Id"].Value);
            }
            // The form closes whether or not a handler received the result.
            this.Close();
        }
    }
}
