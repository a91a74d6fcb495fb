namespace VIP_Manage
{
    partial class RightButton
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // ToolMenu
            // 
            this.ToolMenu.Name = "contextMenuStrip1";
            this.ToolMenu.Size = new System.Drawing.Size(153, 26);
            // 
            // RightButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "RightButton";
            this.Load += new System.EventHandler(this.RightButton_Load);
            this.ResumeLayout(false);
        }
    }
}
