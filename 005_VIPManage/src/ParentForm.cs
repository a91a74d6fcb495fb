using System.Windows.Forms;

namespace VIP_Manage
{
    /// <summary>
    /// 所有窗体的基类
    /// </summary>
    public class ParentForm : Form
    {
    }
}
