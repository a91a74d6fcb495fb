using System;
using System.Windows.Forms;
using BLL;

namespace VIP_Manage.Task
{
    /// <summary>
    /// 定时祝福：已设定的定时发送列表，新建时打开 frmAddNewSendTask
    /// </summary>
    public partial class frmSelectSendTaskList : ParentForm
    {
        int page = 1;

        public frmSelectSendTaskList()
        {
            InitializeComponent();
        }

        private void frmSelectSendTaskList_Load(object sender, EventArgs e)
        {
            BindTask();
        }

        private void BindTask()
        {
            int pageCount = PageBLL.getTaskPage("", txtKey.Text.Trim());
            if (page > pageCount)
            {
                page = pageCount;
            }
            dgvTask.DataSource = PageBLL.getTaskData(page, "", txtKey.Text.Trim());
            lblPage.Text = page + "/" + pageCount;
            btnPrev.Enabled = page > 1;
            btnNext.Enabled = page < pageCount;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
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

        private void btnNew_Click(object sender, EventArgs e)
        {
            frmAddNewSendTask frm = new frmAddNewSendTask("0,");
            frm.ShowDialog();
            BindTask();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvTask.SelectedRows.Count > 0 && MessageBox.Show("确定要删除该发送任务吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                TaskBLL.Delete(Convert.ToInt32(dgvTask.SelectedRows[0].Cells["TA_Id"].Value));
                BindTask();
            }
        }
    }
}
