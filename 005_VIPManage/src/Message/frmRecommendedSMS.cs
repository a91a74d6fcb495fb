using System;
using System.Data;
using System.Windows.Forms;
using BLL;

namespace VIP_Manage.Message
{
    /// <summary>
    /// 推荐短信：按类别选一条推荐短信，返回其内容
    /// </summary>
    public partial class frmRecommendedSMS : ParentForm
    {
        /// <summary>
        /// 返回短信内容的委托
        /// </summary>
        public delegate void ReturnContent(string content);
        /// <summary>
        /// 返回事件
        /// </summary>
        public event ReturnContent RC;

        public frmRecommendedSMS()
        {
            InitializeComponent();
        }

        private void frmRecommendedSMS_Load(object sender, EventArgs e)
        {
            lstType.Items.Add("全部");
            foreach (DataRow dr in RecommendMessageBLL.SelectType().Rows)
            {
                lstType.Items.Add(dr["RES_Type"].ToString());
            }
            lstType.SelectedIndex = 0;
        }

        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstSMS.DisplayMember = "RES_Content";
            if (lstType.SelectedIndex == 0)
            {
                lstSMS.DataSource = RecommendMessageBLL.SelectAll();
            }
            else
            {
                lstSMS.DataSource = RecommendMessageBLL.SelectByType(lstType.Text);
            }
        }

        private void lstSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtContent.Text = lstSMS.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstSMS.SelectedIndex < 0)
            {
                MessageBox.Show("请先选择短信！");
                return;
            }
            if (RC != null)
            {
                RC(txtContent.Text);
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
