/*
 * Lets the user tick contacts in a checkbox tree of groups and reports the ticked contact ids to
 * whoever subscribes to RC. The chosen ids live in CT_id as a comma-terminated list such as
 * "3,7,". The constructor seeds this list, and TreeNodeReturn rebuilds it each time a contact node
 * in tvwContact is ticked or cleared. Ticking a root or group node passes its state down through
 * the same AfterCheck handler. While the field count is above zero, contact changes do not raise
 * the event, so the select-none and invert actions raise it once at the end. Typing in txtSearch
 * fills a second tree, trvSearch, whose ticks are copied into tvwContact, so both paths update
 * CT_id through the same handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PublicMethods;
using VIP_Manage.Contact;

namespace VIP_Manage.Contact
{
    /// <summary>
    /// 选择联系人
    /// </summary>
    public class frmSelectContacts : ParentForm
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tvwContact;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.LinkLabel lbtnOppositeSelect;
        private System.Windows.Forms.LinkLabel lbtnCancelAll;
        private System.Windows.Forms.LinkLabel lbtnSelectAll;
        private System.Windows.Forms.TreeView trvSearch;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RightButton rightButton1;

        private IContainer components = null;
        /// <summary>
        /// Comma-terminated list of chosen contact ids, e.g. "3,7,". Appends keep a comma after
        /// each id, so Split(',') yields a trailing empty entry that the loops skip by stopping at
        /// Length - 1.
        /// </summary>
        string CT_id = "";
        /// <summary>
        /// Nesting guard: while above zero, contact changes still update CT_id but do not raise RC.
        /// Bulk actions set it to 1, then back to 0, then raise the event once.
        /// </summary>
        int count = 0;
        /// <summary>
        /// 返回事件的委托
        /// </summary>
        public delegate void ReturnCT_ID(string CT_Id);
        /// <summary>
        /// Backing delegate for RC; it is null until a caller subscribes, which is why Return_CT_ID
        /// checks it before calling.
        /// </summary>
        private ReturnCT_ID returnCtIdHandler;
        /// <summary>
        /// 返回事件
        /// </summary>
        public event ReturnCT_ID RC
        {
            add
            {
                this.returnCtIdHandler += value;
            }
            remove
            {
                this.returnCtIdHandler -= value;
            }
        }
        /// <summary>
        /// 在父页面中激活这个方法
        /// </summary>
        public void Return_CT_ID(string CT_Id)
        {
            if (this.returnCtIdHandler != null)
            {
                this.returnCtIdHandler(CT_Id);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmSelectContacts(string CT_ID)
        {
            InitializeComponent();
            // CT_ID must end with a comma for every id to count. "3,7" splits to ["3","7"], and
            // because the loops stop at Length - 1, only 3 is treated as chosen.
            CT_id = CT_ID;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tvwContact fills the upper split panel, and the hidden trvSearch sits
        /// in the lower panel. The search and bulk handlers resize that lower panel between 0 and
        /// 152 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectContacts));
            this.label1 = new System.Windows.Forms.Label();
            this.tvwContact = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rightButton1 = new RightButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lbtnOppositeSelect = new System.Windows.Forms.LinkLabel();
            this.lbtnCancelAll = new System.Windows.Forms.LinkLabel();
            this.lbtnSelectAll = new System.Windows.Forms.LinkLabel();
            this.trvSearch = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择联系人";
            // 
            // tvwContact
            // 
            this.tvwContact.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwContact.CheckBoxes = true;
            this.tvwContact.Location = new System.Drawing.Point(0, 1);
            this.tvwContact.Name = "tvwContact";
            this.tvwContact.Size = new System.Drawing.Size(287, 351);
            this.tvwContact.TabIndex = 1;
            this.tvwContact.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trv_Contact_AfterCheck);
            this.tvwContact.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwContact_AfterSelect);
            this.tvwContact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwContact_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rightButton1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(2, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 26);
            this.panel1.TabIndex = 2;
            // 
            // rightButton1
            // 
            this.rightButton1.BackColor = System.Drawing.Color.Transparent;
            this.rightButton1.Location = new System.Drawing.Point(272, 3);
            this.rightButton1.Name = "rightButton1";
            this.rightButton1.Size = new System.Drawing.Size(10, 10);
            this.rightButton1.TabIndex = 2;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(119, 391);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(170, 21);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lbtnOppositeSelect
            // 
            this.lbtnOppositeSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbtnOppositeSelect.AutoSize = true;
            this.lbtnOppositeSelect.BackColor = System.Drawing.Color.Transparent;
            this.lbtnOppositeSelect.Location = new System.Drawing.Point(87, 395);
            this.lbtnOppositeSelect.Name = "lbtnOppositeSelect";
            this.lbtnOppositeSelect.Size = new System.Drawing.Size(29, 12);
            this.lbtnOppositeSelect.TabIndex = 32;
            this.lbtnOppositeSelect.TabStop = true;
            this.lbtnOppositeSelect.Text = "反选";
            this.lbtnOppositeSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnOppositeSelect_LinkClicked);
            // 
            // lbtnCancelAll
            // 
            this.lbtnCancelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbtnCancelAll.AutoSize = true;
            this.lbtnCancelAll.BackColor = System.Drawing.Color.Transparent;
            this.lbtnCancelAll.Location = new System.Drawing.Point(38, 395);
            this.lbtnCancelAll.Name = "lbtnCancelAll";
            this.lbtnCancelAll.Size = new System.Drawing.Size(41, 12);
            this.lbtnCancelAll.TabIndex = 31;
            this.lbtnCancelAll.TabStop = true;
            this.lbtnCancelAll.Text = "全不选";
            this.lbtnCancelAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnCancelAll_LinkClicked);
            // 
            // lbtnSelectAll
            // 
            this.lbtnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbtnSelectAll.AutoSize = true;
            this.lbtnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.lbtnSelectAll.Location = new System.Drawing.Point(4, 395);
            this.lbtnSelectAll.Name = "lbtnSelectAll";
            this.lbtnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lbtnSelectAll.TabIndex = 30;
            this.lbtnSelectAll.TabStop = true;
            this.lbtnSelectAll.Text = "全选";
            this.lbtnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnSelectAll_LinkClicked);
            // 
            // trvSearch
            // 
            this.trvSearch.CheckBoxes = true;
            this.trvSearch.Location = new System.Drawing.Point(0, 23);
            this.trvSearch.Name = "trvSearch";
            this.trvSearch.Size = new System.Drawing.Size(287, 132);
            this.trvSearch.TabIndex = 33;
            this.trvSearch.Visible = false;
            this.trvSearch.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvSearch_AfterCheck);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Location = new System.Drawing.Point(2, 31);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvwContact);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.trvSearch);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(287, 356);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 34;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblSearch);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(287, 20);
            this.panel2.TabIndex = 34;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(4, 4);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(119, 12);
            this.lblSearch.TabIndex = 35;
            this.lblSearch.Text = "您搜索的结果：共3人";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(273, 396);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(14, 13);
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // frmSelectContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 416);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lbtnOppositeSelect);
            this.Controls.Add(this.lbtnCancelAll);
            this.Controls.Add(this.lbtnSelectAll);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 450);
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "frmSelectContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "选择联系人";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectContacts_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectContacts_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmSelectContacts_Load(object sender, System.EventArgs e)
        {
            // The tree is rebuilt from the data layer on every load, and its ticks are taken from
            // CT_id.
            this.tvwContact.Nodes.Clear();
            this.tvwContact.Nodes.Add(ReturnNode());
        }
        /// <summary>
        /// 查询所有的节点信息
        /// </summary>
        private TreeNode ReturnNode()
        {
            DataTable dtInnerGroup = BLL.GroupBLL.SelectAll();
            TreeNode trnGroup = null;//分组
            TreeNode trnContact = null;//联系人
            TreeNode trnRoot = new TreeNode();//根节点
            int trnGroupId = 0;
            int trnContactId = 0;
            int count = 0;
            // With no group rows the root is returned childless as "所有联系人(0)". TreeNodeReturn then
            // treats it as a leaf and recognises it by its text.
            if (dtInnerGroup.Rows.Count > 0)
            {
                foreach (DataRow dr in dtInnerGroup.Rows)
                {
                    // Only groups with a non-negative id are shown. The search handler likewise
                    // drops rows whose group id is -1.
                    if (int.Parse(dr["COG_Id"].ToString()) >= 0)
                    {
                        trnGroup = new TreeNode();
                        trnGroup.Text = dr["COG_Name"].ToString();
                        int.TryParse(dr["COG_Id"].ToString(), out trnGroupId);
                        // Node names hold the numeric id; lookups elsewhere compare these names,
                        // not the display text.
                        trnGroup.Name = trnGroupId.ToString();
                        trnGroup.ForeColor = Color.Blue;
                        DataTable dt = BLL.ContactBLL.SelectByGroupId(trnGroupId);
                        if (dt.Rows.Count > 0)
                        {

                            foreach (DataRow drGroupContacts in dt.Rows)
                            {
                                trnContact = new TreeNode();
                                int.TryParse(drGroupContacts["CT_Id"].ToString(), out trnContactId);
                                trnContact.Text = drGroupContacts["CT_Name"].ToString() + "(" + drGroupContacts["CT_Moblie1"].ToString() + ")";
                                trnContact.Name = trnContactId.ToString();

                                // Ticks the contact when its id equals one of the entries in
                                // CT_id, skipping the empty entry after the last comma.
                                for (int j = 0; j < CT_id.Split(',').Length - 1; j++)
                                {
                                    if (trnContactId.ToString() == CT_id.Split(',')[j].ToString())
                                    {
                                        trnContact.Checked = true;
                                    }
                                }
                                trnContact.ForeColor = Color.Black;
                                trnGroup.Nodes.Add(trnContact);
                            }
                        }
                        count += dt.Rows.Count;
                        // The count suffix matters: a group with no contacts ends in "(0)", which
                        // TreeNodeReturn uses to skip it when passing state down.
                        trnGroup.Text = trnGroup.Text + "(" + dt.Rows.Count.ToString() + ")";
                        trnRoot.Nodes.Add(trnGroup);
                    }
                }
                // The root total sums all shown groups; e.g. groups of 4 and 0 contacts give
                // "所有联系人(4)".
                trnRoot.Text = "所有联系人(" + count.ToString() + ")";
                trnRoot.Expand();
                return trnRoot;
            }
            else
            {
                trnRoot.Text = "所有联系人(0)";

                return trnRoot;
            }
        }

        /// <summary>
        /// txtSearch文本框搜索事件
        /// </summary>
        private void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            // Text made only of spaces counts as empty and collapses the result panel.
            if (!string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                // The label is reset to its template so that the digit 3 can be replaced with the
                // real total further down.
                this.lblSearch.Text = "您搜索的结果：共3人";
                this.splitContainer1.SplitterDistance = 200;
                this.splitContainer1.Panel2MinSize = 152;
                this.tvwContact.Height = 200;
                this.trvSearch.Visible = true;
                this.trvSearch.Nodes.Clear();
                DataTable dt = BLL.ContactBLL.SelectByKey(this.txtSearch.Text.Trim());

                TreeNode trnGroupContact = null;
                int ContactId = 0;
                int ReZeroCount = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows in group -1 are left out and counted, and the total excludes them: 5
                    // rows with 2 in group -1 show 3.
                    if (dt.Rows[i]["CGR_COG_Id"].ToString() != "-1")
                    {
                        trnGroupContact = new TreeNode();
                        int.TryParse(dt.Rows[i]["CT_Id"].ToString(), out ContactId);
                        trnGroupContact.Text = dt.Rows[i]["CT_Name"].ToString() + "(" + dt.Rows[i]["CT_Moblie1"].ToString() + ")";
                        trnGroupContact.Name = ContactId.ToString();
                        trnGroupContact.ForeColor = Color.Black;
                        // A contact already in the chosen list is shown ticked.
                        trnGroupContact.Checked = System.Array.IndexOf(this.CT_id.Split(','), trnGroupContact.Name) > -1;
                        this.trvSearch.Nodes.Add(trnGroupContact);
                    }
                    else
                    {
                        ReZeroCount++;
                    }
                }
                this.lblSearch.Text = this.lblSearch.Text.Replace("3", Convert.ToString(dt.Rows.Count - ReZeroCount));
            }
            else
            {
                // Restores the designer split so that tvwContact takes the whole area again.
                this.splitContainer1.Panel2MinSize = 0;
                this.splitContainer1.SplitterDistance = 352;
                this.tvwContact.Height = 352;
                this.trvSearch.Nodes.Clear();
                this.trvSearch.Visible = false;
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void frmSelectContacts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the form as soon as it closes, so this instance cannot be shown again
            // afterwards.
            this.Dispose();
        }

        /// <summary>
        /// tvwContact选定项的更改事件
        /// </summary>
        private void trv_Contact_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            this.TreeNodeReturn(e);
        }
        /// <summary>
        /// trvSearch选定项的更改事件
        /// </summary>
        private void trvSearch_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Finds the same contact in tvwContact by id under every group. Setting it there runs
            // TreeNodeReturn, which updates CT_id. The inequality check keeps the two trees from
            // echoing each change back and forth.
            for (int i = 0; i < this.tvwContact.Nodes[0].Nodes.Count; i++)
            {
                for (int j = 0; j < this.tvwContact.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    if (this.tvwContact.Nodes[0].Nodes[i].Nodes[j].Name == e.Node.Name)
                    {
                        if (this.tvwContact.Nodes[0].Nodes[i].Nodes[j].Checked != e.Node.Checked)
                        {
                            this.tvwContact.Nodes[0].Nodes[i].Nodes[j].Checked = e.Node.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选定项的更改方法，在trv_Contact_AfterCheck中调用
        /// </summary>
        private void TreeNodeReturn(System.Windows.Forms.TreeViewEventArgs e)
        {
            // Any change on the root clears the search, so the result tree does not fall out of
            // step with the bulk change.
            if (e.Node.Text.Split('(')[0] == "所有联系人")
            {
                splitContainer1.Panel2MinSize = 0;
                splitContainer1.SplitterDistance = 352;
                trvSearch.Nodes.Clear();
                trvSearch.Visible = false;
                txtSearch.Text = "";
            }

            // Root or group node: its new state is pushed to each child whose state differs.
            if (e.Node.Nodes.Count > 0)
            {
                for (int i = 0; i < e.Node.Nodes.Count; i++)
                {
                    if (e.Node.Nodes[i].Checked != e.Node.Checked)
                    {
                        // Children shown with "(0)" are skipped, so an empty group under the root
                        // keeps its own state.
                        if (e.Node.Nodes[i].Text.LastIndexOf("(0)") < 0)
                        {
                            // The child runs this method again. For a contact, count above zero
                            // holds back the event. A group child instead passes its state on to
                            // its own contacts.
                            this.count++;
                            e.Node.Nodes[i].Checked = e.Node.Checked;
                            this.count--;
                        }
                    }
                }
                // Raised regardless of count, once for every root or group change that reaches
                // here.
                Return_CT_ID(CT_id);
            }
            else
            {
                // A node without children is a contact, or it is the root when no groups were
                // loaded.
                string t = e.Node.Text.Split('(')[0];
                if (t == "所有联系人")
                {
                    if (count == 0)
                        Return_CT_ID(CT_id);
                }
                else
                {
                    if (e.Node.Text.LastIndexOf("(0)") < 0)
                    {
                        if (e.Node.Checked)
                        {
                            // The search has a comma on both sides, so "1," is not matched inside
                            // "11,". A contact already in the list is not added again.
                            if (("," + this.CT_id).LastIndexOf("," + e.Node.Name + ",") < 0)
                            {
                                this.CT_id = this.CT_id + e.Node.Name + ",";
                            }
                        }
                        else
                        {
                            // Unticking rebuilds the list without this id: with CT_id "3,7," and
                            // id 7, the loop over "3" and "7" keeps only "3,".
                            string[] dataList = this.CT_id.Split(',');
                            this.CT_id = "";
                            for (int i = 0; i < dataList.Length - 1; i++)
                            {
                                if (dataList[i] != e.Node.Name)
                                    this.CT_id = this.CT_id + dataList[i] + ",";
                            }
                        }
                        // While a search is shown, the matching result node gets the same tick.
                        // Its handler then finds both states equal and stops.
                        if (!string.IsNullOrEmpty(txtSearch.Text))
                        {
                            for (int i = 0; i < this.trvSearch.Nodes.Count; i++)
                            {
                                if (this.trvSearch.Nodes[i].Name == e.Node.Name)
                                {
                                    if (this.trvSearch.Nodes[i].Checked != e.Node.Checked)
                                    {
                                        this.trvSearch.Nodes[i].Checked = e.Node.Checked;
                                    }
                                }
                            }
                        }
                    }
                    // Only a direct click on a contact raises the event here, because during
                    // cascades count is above zero.
                    if (count == 0)
                        Return_CT_ID(CT_id);
                }
            }
        }
        /// <summary>
        /// 全选按钮
        /// </summary>
        private void lbtnSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The search is closed before the bulk change; setting txtSearch.Text to empty also
            // runs its TextChanged handler.
            splitContainer1.Panel2MinSize = 0;
            splitContainer1.SplitterDistance = 352;
            trvSearch.Nodes.Clear();
            trvSearch.Visible = false;
            txtSearch.Text = "";
            if (!this.tvwContact.Nodes[0].Checked)
            {
                this.tvwContact.Nodes[0].Checked = true;
            }
            else
            {
                // If the root is already ticked, unticking first clears every contact. Ticking it
                // again then reaches all contacts, so any left unticked under a ticked root are
                // picked up.
                this.tvwContact.Nodes[0].Checked = false;
                this.tvwContact.Nodes[0].Checked = true;
            }
        }
        /// <summary>
        /// 全不选按钮
        /// </summary>
        private void lbtnCancelAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.SplitterDistance = 352;
            this.trvSearch.Nodes.Clear();
            this.trvSearch.Visible = false;
            this.txtSearch.Text = "";
            if (this.tvwContact.Nodes[0].Checked)
            {
                this.tvwContact.Nodes[0].Checked = false;
            }
            else
            {
                // The root is unticked, but some groups or contacts may still be ticked. count
                // holds back contact events until the single call at the end.
                count = 1;
                for (int i = 0; i < this.tvwContact.Nodes[0].Nodes.Count; i++)
                {
                    if (this.tvwContact.Nodes[0].Nodes[i].Checked)
                    {
                        // Unticking a ticked group passes the change on to its contacts.
                        this.tvwContact.Nodes[0].Nodes[i].Checked = false;
                    }
                    else
                    {
                        // An unticked group can still hold ticked contacts, so each contact is
                        // cleared directly.
                        for (int j = 0; j < this.tvwContact.Nodes[0].Nodes[i].Nodes.Count; j++)
                        {
                            this.tvwContact.Nodes[0].Nodes[i].Nodes[j].Checked = false;
                        }
                    }
                }
                count = 0;
                Return_CT_ID(CT_id);
            }
        }
        /// <summary>
        /// 反选按钮
        /// </summary>
        private void lbtnOppositeSelect_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.SplitterDistance = 352;
            this.trvSearch.Nodes.Clear();
            this.trvSearch.Visible = false;
            this.txtSearch.Text = "";
            // Events are held back while every contact is flipped; each flip still adds or removes
            // its id in CT_id.
            count = 1;
            for (int i = 0; i < this.tvwContact.Nodes[0].Nodes.Count; i++)
            {
                for (int j = 0; j < this.tvwContact.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    this.tvwContact.Nodes[0].Nodes[i].Nodes[j].Checked = !this.tvwContact.Nodes[0].Nodes[i].Nodes[j].Checked;
                }
            }
            int checkedCount = 0;
            for (int k = 0; k < this.tvwContact.Nodes[0].Nodes.Count; k++)
            {
                // Groups left with no ticked contacts are unticked. The sum is the number of
                // ticked contacts across all groups.
                checkedCount += checkGroupChange(this.tvwContact.Nodes[0].Nodes[k]);
            }
            if (checkedCount == 0)
            {
                // With no contact ticked anywhere, the root is unticked as well.
                this.tvwContact.Nodes[0].Checked = false;
            }
            count = 0;
            Return_CT_ID(CT_id);
        }
        /// <summary>
        /// 组的节点状态与子节点状态联动
        /// </summary>
        private int checkGroupChange(TreeNode e)
        {
            // Counts ticked children; e.g. 0 of 3 unticks the group, while a group with any ticks
            // keeps its current state, ticked or not.
            int count = 0;
            for (int i = 0; i < e.Nodes.Count; i++)
            {
                if (e.Nodes[i].Checked)
                {
                    count++;
                }
            }
            if (count == 0)
            {
                e.Checked = false;
            }
            return count;
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        public void AddContact(string NameAndMobile, string CT_ID)
        {
            // The new node goes under the group whose name is "0". With no such group, nothing is
            // added and CT_id is left unchanged.
            for (int i = 0; i < this.tvwContact.Nodes[0].Nodes.Count; i++)
            {
                if (this.tvwContact.Nodes[0].Nodes[i].Name == "0")//判断是哪个分组
                {
                    TreeNode node = new TreeNode();
                    node.Text = NameAndMobile;
                    node.Name = CT_ID;
                    node.Checked = true;
                    this.tvwContact.Nodes[0].Nodes[i].Nodes.Add(node);
                    // CT_id is extended here directly rather than through the check handler.
                    CT_id = CT_id + CT_ID + ",";
                }
            }
        }

        private void tvwContact_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void tvwContact_MouseDown(object sender, MouseEventArgs e)
        {
            
        }



    }
}
