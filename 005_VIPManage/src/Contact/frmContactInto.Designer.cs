namespace VIP_Manage.Contact
{
    partial class frmContactInto
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContactInto));
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lbtnCancelAll = new System.Windows.Forms.LinkLabel();
            this.lbtnSelectAll = new System.Windows.Forms.LinkLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lbtnOppositeSelect = new System.Windows.Forms.LinkLabel();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.select = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPrivate = new System.Windows.Forms.DataGridView();
            this.xuanze = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbaProgress = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrivate)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(427, 14);
            this.label2.TabIndex = 21;
            this.label2.Text = "“姓名”和“手机1”为必须导入的信息，如果不选择则视为不导入!";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(597, 6);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(112, 23);
            this.btnSelectFile.TabIndex = 23;
            this.btnSelectFile.Text = "选择导入文件";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lbtnCancelAll
            // 
            this.lbtnCancelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbtnCancelAll.BackColor = System.Drawing.Color.Transparent;
            this.lbtnCancelAll.Location = new System.Drawing.Point(59, 519);
            this.lbtnCancelAll.Name = "lbtnCancelAll";
            this.lbtnCancelAll.Size = new System.Drawing.Size(53, 12);
            this.lbtnCancelAll.TabIndex = 26;
            this.lbtnCancelAll.TabStop = true;
            this.lbtnCancelAll.Text = "全不选";
            this.lbtnCancelAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnCancelAll_LinkClicked);
            // 
            // lbtnSelectAll
            // 
            this.lbtnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbtnSelectAll.AutoSize = true;
            this.lbtnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.lbtnSelectAll.Location = new System.Drawing.Point(12, 519);
            this.lbtnSelectAll.Name = "lbtnSelectAll";
            this.lbtnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lbtnSelectAll.TabIndex = 25;
            this.lbtnSelectAll.TabStop = true;
            this.lbtnSelectAll.Text = "全选";
            this.lbtnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnSelectAll_LinkClicked);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // lbtnOppositeSelect
            // 
            this.lbtnOppositeSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbtnOppositeSelect.AutoSize = true;
            this.lbtnOppositeSelect.BackColor = System.Drawing.Color.Transparent;
            this.lbtnOppositeSelect.Location = new System.Drawing.Point(118, 519);
            this.lbtnOppositeSelect.Name = "lbtnOppositeSelect";
            this.lbtnOppositeSelect.Size = new System.Drawing.Size(29, 12);
            this.lbtnOppositeSelect.TabIndex = 27;
            this.lbtnOppositeSelect.TabStop = true;
            this.lbtnOppositeSelect.Text = "反选";
            this.lbtnOppositeSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnOppositeSelect_LinkClicked);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(633, 490);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "导入到";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSave_MouseDown);
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeColumns = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGroup.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroup.ColumnHeadersVisible = false;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.select});
            this.dgvGroup.Location = new System.Drawing.Point(5, 34);
            this.dgvGroup.MultiSelect = false;
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowTemplate.Height = 23;
            this.dgvGroup.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvGroup.Size = new System.Drawing.Size(686, 23);
            this.dgvGroup.TabIndex = 6;
            this.dgvGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellValueChanged);
            // 
            // select
            // 
            this.select.HeaderText = "选择：";
            this.select.Name = "select";
            this.select.ReadOnly = true;
            this.select.Width = 60;
            // 
            // dgvPrivate
            // 
            this.dgvPrivate.AllowUserToAddRows = false;
            this.dgvPrivate.AllowUserToDeleteRows = false;
            this.dgvPrivate.AllowUserToResizeColumns = false;
            this.dgvPrivate.AllowUserToResizeRows = false;
            this.dgvPrivate.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrivate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPrivate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrivate.ColumnHeadersVisible = false;
            this.dgvPrivate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xuanze});
            this.dgvPrivate.Location = new System.Drawing.Point(5, 57);
            this.dgvPrivate.MultiSelect = false;
            this.dgvPrivate.Name = "dgvPrivate";
            this.dgvPrivate.ReadOnly = true;
            this.dgvPrivate.RowHeadersVisible = false;
            this.dgvPrivate.RowTemplate.Height = 23;
            this.dgvPrivate.ShowEditingIcon = false;
            this.dgvPrivate.ShowRowErrors = false;
            this.dgvPrivate.Size = new System.Drawing.Size(703, 421);
            this.dgvPrivate.TabIndex = 4;
            this.dgvPrivate.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvPrivate_Scroll);
            this.dgvPrivate.Click += new System.EventHandler(this.dgvPrivate_Click);
            // 
            // xuanze
            // 
            this.xuanze.HeaderText = "";
            this.xuanze.Name = "xuanze";
            this.xuanze.ReadOnly = true;
            this.xuanze.Width = 60;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Location = new System.Drawing.Point(690, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(18, 23);
            this.panel1.TabIndex = 30;
            // 
            // tbaProgress
            // 
            this.tbaProgress.Location = new System.Drawing.Point(15, 23);
            this.tbaProgress.Name = "tbaProgress";
            this.tbaProgress.Size = new System.Drawing.Size(172, 23);
            this.tbaProgress.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "导入进度：";
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tbaProgress);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(255, 206);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(203, 71);
            this.panel2.TabIndex = 117;
            this.panel2.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(65, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "label5";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(20, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 2;
            // 
            // frmContactInto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 542);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dgvPrivate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbtnCancelAll);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lbtnSelectAll);
            this.Controls.Add(this.lbtnOppositeSelect);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(720, 576);
            this.MinimumSize = new System.Drawing.Size(720, 576);
            this.Name = "frmContactInto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入";
            this.Load += new System.EventHandler(this.frmContactInto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrivate)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.LinkLabel lbtnCancelAll;
        private System.Windows.Forms.LinkLabel lbtnSelectAll;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.LinkLabel lbtnOppositeSelect;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn select;
        private System.Windows.Forms.DataGridView dgvPrivate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn xuanze;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar tbaProgress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
    }
}
