namespace VIP_Manage.Message
{
    /// <summary>
    /// 预览消息：显示联系人将收到的短信
    /// </summary>
    public partial class frmPreviewMessage : ParentForm
    {
        public frmPreviewMessage(string message)
        {
            InitializeComponent();
            txtMessage.Text = message;
        }
    }
}
