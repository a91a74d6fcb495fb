namespace VIP_Manage.Task
{
    partial class frmSelectSendTaskList
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvTask = new System.Windows.Forms.DataGridView();
            this.TA_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CT_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CT_Moblie1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TAI_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TA_Send_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TA_Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "关键字";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(55, 8);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(150, 21);
            this.txtKey.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(211, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(478, 7);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(60, 23);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(544, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvTask
            // 
            this.dgvTask.AllowUserToAddRows = false;
            this.dgvTask.AllowUserToDeleteRows = false;
            this.dgvTask.AutoGenerateColumns = false;
            this.dgvTask.BackgroundColor = System.Drawing.Color.White;
            this.dgvTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TA_Id,
            this.CT_Name,
            this.CT_Moblie1,
            this.TAI_Name,
            this.TA_Send_Date,
            this.TA_Content});
            this.dgvTask.Location = new System.Drawing.Point(8, 36);
            this.dgvTask.MultiSelect = false;
            this.dgvTask.Name = "dgvTask";
            this.dgvTask.ReadOnly = true;
            this.dgvTask.RowHeadersVisible = false;
            this.dgvTask.RowTemplate.Height = 23;
            this.dgvTask.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTask.Size = new System.Drawing.Size(596, 300);
            this.dgvTask.TabIndex = 5;
            // 
            // TA_Id
            // 
            this.TA_Id.DataPropertyName = "TA_Id";
            this.TA_Id.Name = "TA_Id";
            this.TA_Id.Visible = false;
            // 
            // CT_Name
            // 
            this.CT_Name.DataPropertyName = "CT_Name";
            this.CT_Name.HeaderText = "联系人";
            this.CT_Name.Name = "CT_Name";
            this.CT_Name.Width = 90;
            // 
            // CT_Moblie1
            // 
            this.CT_Moblie1.DataPropertyName = "CT_Moblie1";
            this.CT_Moblie1.HeaderText = "手机";
            this.CT_Moblie1.Name = "CT_Moblie1";
            // 
            // TAI_Name
            // 
            this.TAI_Name.DataPropertyName = "TAI_Name";
            this.TAI_Name.HeaderText = "节日";
            this.TAI_Name.Name = "TAI_Name";
            this.TAI_Name.Width = 80;
            // 
            // TA_Send_Date
            // 
            this.TA_Send_Date.DataPropertyName = "TA_Send_Date";
            this.TA_Send_Date.HeaderText = "发送日期";
            this.TA_Send_Date.Name = "TA_Send_Date";
            this.TA_Send_Date.Width = 130;
            // 
            // TA_Content
            // 
            this.TA_Content.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TA_Content.DataPropertyName = "TA_Content";
            this.TA_Content.HeaderText = "短信内容";
            this.TA_Content.Name = "TA_Content";
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(444, 342);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(60, 23);
            this.btnPrev.TabIndex = 6;
            this.btnPrev.Text = "上一页";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(504, 347);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(40, 12);
            this.lblPage.TabIndex = 7;
            this.lblPage.Text = "1/1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(544, 342);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 23);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmSelectSendTaskList
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 372);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvTask);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSelectSendTaskList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定时祝福";
            this.Load += new System.EventHandler(this.frmSelectSendTaskList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvTask;
        private System.Windows.Forms.DataGridViewTextBoxColumn TA_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn CT_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn CT_Moblie1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAI_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn TA_Send_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn TA_Content;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Button btnNext;
    }
}
