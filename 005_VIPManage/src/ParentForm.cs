using System;
using System.Windows.Forms;

namespace VIP_Manage
{
    /// <summary>
    /// 所有窗体的基类
    /// </summary>
    public class ParentForm : Form
    {
        private bool loaded = false;

        /// <summary>
        /// Load runs once per form, as on Windows. Mono raises it again when a property such as
        /// ShowInTaskbar makes the window anew, which would log in and open the home window twice.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            base.OnLoad(e);
        }
    }
}
