/*
 * Shows one contact's details on a borderless form: the constructor keeps a contact id and an
 * optional group id, and Load fetches both rows through the BLL classes and appends each field to
 * its label prefix.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Data;

using DevComponents.DotNetBar;

#endregion

namespace VIP_Manage
{
   public partial class frmContactInfoMin : ParentForm
    {
       string CT_ID = "";
       string COG_ID = "";
       /// <summary>
       /// Ids stay strings until Load parses them: CT_id must be numeric text; COG_id may be null
       /// or empty.
       /// </summary>
       public frmContactInfoMin(string CT_id,string COG_id)
        {
            InitializeComponent();
            this.CT_ID = CT_id;
            this.COG_ID = COG_id;

        }

       private void frmContactInfoMin_Load(object sender, EventArgs e)
       {
           DataTable dtC = BLL.ContactBLL.SelectById(int.Parse(CT_ID));
           DataTable dtG = new DataTable();
           // Without a group id, the group comes from the contact's CGR_COG_Id column.
           if (!string.IsNullOrEmpty(COG_ID))
           {
               DataRow[] dr = dtC.Select("CGR_COG_Id=" + COG_ID);
               dtG = BLL.GroupBLL.SelectById(int.Parse(COG_ID));
           }
           else
           {
               dtG = BLL.GroupBLL.SelectById(int.Parse(dtC.Rows[0]["CGR_COG_Id"].ToString()));
           }

           // Only row 0 of each table is read; an empty table throws here.
           name.Text = "姓名：" + dtC.Rows[0]["CT_Name"].ToString();
           phone.Text = "手机：" + dtC.Rows[0]["CT_Moblie1"].ToString();
           nikeName.Text = "昵称：" + dtC.Rows[0]["CT_Nickname"].ToString();
           birthday.Text = "生日：" + dtC.Rows[0]["CT_Birthday"].ToString();
           Email.Text = "邮件：" + dtC.Rows[0]["CT_Email"].ToString();
           group.Text = "分组：" + dtG.Rows[0]["COG_Name"].ToString();
           Position.Text = "职务：" + dtC.Rows[0]["CT_Position"].ToString();
           Address.Text = "地址：" + dtC.Rows[0]["CT_Address"].ToString();
           sex.Text = "性别：" + dtC.Rows[0]["CT_Sex"].ToString();
       }


    }
}
