using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
    partial class EditOne
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox readGroup;
        private Label labReadAddr;
        private TextBox readAddr;
        private Button read;
        public TextBox RDecValue;
        public Label readstatus;
        private GroupBox writeGroup;
        private Label labWriteAddr;
        private TextBox writeAddr;
        private Label labWriteValue;
        private TextBox writeValue;
        private Button write;
        public Label writestatus;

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
            this.readGroup = new GroupBox();
            this.labReadAddr = new Label();
            this.readAddr = new TextBox();
            this.read = new Button();
            this.RDecValue = new TextBox();
            this.readstatus = new Label();
            this.writeGroup = new GroupBox();
            this.labWriteAddr = new Label();
            this.writeAddr = new TextBox();
            this.labWriteValue = new Label();
            this.writeValue = new TextBox();
            this.write = new Button();
            this.writestatus = new Label();
            this.readGroup.SuspendLayout();
            this.writeGroup.SuspendLayout();
            this.SuspendLayout();
            this.readGroup.Controls.AddRange(new Control[] { this.labReadAddr, this.readAddr, this.read, this.RDecValue, this.readstatus });
            this.readGroup.Location = new Point(10, 10);
            this.readGroup.Size = new Size(300, 90);
            this.readGroup.Text = "读取";
            this.labReadAddr.Location = new Point(10, 28);
            this.labReadAddr.AutoSize = true;
            this.labReadAddr.Text = "寄存器地址(H)";
            this.readAddr.Location = new Point(100, 25);
            this.readAddr.Name = "readAddr";
            this.readAddr.Size = new Size(60, 21);
            this.read.Location = new Point(170, 24);
            this.read.Name = "read";
            this.read.Size = new Size(60, 23);
            this.read.Text = "读取";
            this.read.Click += new System.EventHandler(this.read_Click);
            this.RDecValue.Location = new Point(240, 25);
            this.RDecValue.Name = "RDecValue";
            this.RDecValue.ReadOnly = true;
            this.RDecValue.Size = new Size(50, 21);
            this.readstatus.Location = new Point(10, 60);
            this.readstatus.Name = "readstatus";
            this.readstatus.AutoSize = true;
            this.writeGroup.Controls.AddRange(new Control[] { this.labWriteAddr, this.writeAddr, this.labWriteValue, this.writeValue, this.write, this.writestatus });
            this.writeGroup.Location = new Point(10, 110);
            this.writeGroup.Size = new Size(300, 120);
            this.writeGroup.Text = "写入";
            this.labWriteAddr.Location = new Point(10, 28);
            this.labWriteAddr.AutoSize = true;
            this.labWriteAddr.Text = "寄存器地址(H)";
            this.writeAddr.Location = new Point(100, 25);
            this.writeAddr.Name = "writeAddr";
            this.writeAddr.Size = new Size(60, 21);
            this.labWriteValue.Location = new Point(10, 58);
            this.labWriteValue.AutoSize = true;
            this.labWriteValue.Text = "数值";
            this.writeValue.Location = new Point(100, 55);
            this.writeValue.Name = "writeValue";
            this.writeValue.Size = new Size(60, 21);
            this.write.Location = new Point(170, 54);
            this.write.Name = "write";
            this.write.Size = new Size(60, 23);
            this.write.Text = "写入";
            this.write.Click += new System.EventHandler(this.write_Click);
            this.writestatus.Location = new Point(10, 92);
            this.writestatus.Name = "writestatus";
            this.writestatus.AutoSize = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 240);
            this.Controls.Add(this.readGroup);
            this.Controls.Add(this.writeGroup);
            this.Name = "EditOne";
            this.Text = "读写单个寄存器";
            this.readGroup.ResumeLayout(false);
            this.writeGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
