using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
    partial class About
    {
        private System.ComponentModel.IContainer components = null;
        private Label labName;
        private Button btnOK;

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
            this.labName = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.labName.Location = new Point(20, 20);
            this.labName.Name = "labName";
            this.labName.Size = new Size(220, 40);
            this.labName.Text = "闭环驱动器调试软件\r\n版本：v1.0.04";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(90, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 110);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
        }
    }
}
