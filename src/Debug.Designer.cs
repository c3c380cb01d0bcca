using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
    partial class Debug
    {
        private System.ComponentModel.IContainer components = null;
        private Label labAddr;
        private TextBox debugAddr;
        private Label labValue;
        private TextBox debugValue;
        private Button debugWrite;
        public Label debugSetStatus;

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
            this.labAddr = new Label();
            this.debugAddr = new TextBox();
            this.labValue = new Label();
            this.debugValue = new TextBox();
            this.debugWrite = new Button();
            this.debugSetStatus = new Label();
            this.SuspendLayout();
            this.labAddr.Location = new Point(20, 23);
            this.labAddr.AutoSize = true;
            this.labAddr.Text = "寄存器地址(H)";
            this.debugAddr.Location = new Point(110, 20);
            this.debugAddr.Name = "debugAddr";
            this.debugAddr.Size = new Size(80, 21);
            this.labValue.Location = new Point(20, 53);
            this.labValue.AutoSize = true;
            this.labValue.Text = "数值";
            this.debugValue.Location = new Point(110, 50);
            this.debugValue.Name = "debugValue";
            this.debugValue.Size = new Size(80, 21);
            this.debugWrite.Location = new Point(200, 49);
            this.debugWrite.Name = "debugWrite";
            this.debugWrite.Size = new Size(60, 23);
            this.debugWrite.Text = "写入";
            this.debugWrite.Click += new System.EventHandler(this.debugWrite_Click);
            this.debugSetStatus.Location = new Point(20, 85);
            this.debugSetStatus.Name = "debugSetStatus";
            this.debugSetStatus.AutoSize = true;
            this.debugSetStatus.Text = "状态：";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 110);
            this.Controls.AddRange(new Control[] { this.labAddr, this.debugAddr, this.labValue, this.debugValue, this.debugWrite, this.debugSetStatus });
            this.Name = "Debug";
            this.Text = "点动调试";
            this.ResumeLayout(false);
        }
    }
}
