using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
    partial class ComSet
    {
        private System.ComponentModel.IContainer components = null;
        private Label labPort;
        private Label labBaud;
        private Label labData;
        private Label labParity;
        private Label labStop;
        private Label labAddr;
        public ComboBox cbPort;
        public ComboBox cbBaud;
        public ComboBox cbData;
        public ComboBox cbParity;
        public ComboBox cbStop;
        public TextBox addrvalue;
        private Button btnOK;
        private Button btnCancel;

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
            this.labPort = new Label();
            this.labBaud = new Label();
            this.labData = new Label();
            this.labParity = new Label();
            this.labStop = new Label();
            this.labAddr = new Label();
            this.cbPort = new ComboBox();
            this.cbBaud = new ComboBox();
            this.cbData = new ComboBox();
            this.cbParity = new ComboBox();
            this.cbStop = new ComboBox();
            this.addrvalue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.labPort.Location = new Point(20, 23);
            this.labPort.AutoSize = true;
            this.labPort.Text = "串口号";
            this.labBaud.Location = new Point(20, 53);
            this.labBaud.AutoSize = true;
            this.labBaud.Text = "波特率";
            this.labData.Location = new Point(20, 83);
            this.labData.AutoSize = true;
            this.labData.Text = "数据位";
            this.labParity.Location = new Point(20, 113);
            this.labParity.AutoSize = true;
            this.labParity.Text = "校验位";
            this.labStop.Location = new Point(20, 143);
            this.labStop.AutoSize = true;
            this.labStop.Text = "停止位";
            this.labAddr.Location = new Point(20, 173);
            this.labAddr.AutoSize = true;
            this.labAddr.Text = "站号";
            this.cbPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPort.Location = new Point(90, 20);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new Size(120, 20);
            this.cbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cbBaud.Location = new Point(90, 50);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new Size(120, 20);
            this.cbData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData.Items.AddRange(new object[] { "8", "7" });
            this.cbData.Location = new Point(90, 80);
            this.cbData.Name = "cbData";
            this.cbData.Size = new Size(120, 20);
            this.cbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParity.Items.AddRange(new object[] { "偶校验", "奇校验", "无校验" });
            this.cbParity.Location = new Point(90, 110);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new Size(120, 20);
            this.cbStop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStop.Items.AddRange(new object[] { "1", "1.5", "2" });
            this.cbStop.Location = new Point(90, 140);
            this.cbStop.Name = "cbStop";
            this.cbStop.Size = new Size(120, 20);
            this.addrvalue.Location = new Point(90, 170);
            this.addrvalue.Name = "addrvalue";
            this.addrvalue.Size = new Size(120, 21);
            this.addrvalue.Text = "1";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(35, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(130, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(240, 250);
            this.Controls.AddRange(new Control[] { this.labPort, this.labBaud, this.labData, this.labParity, this.labStop, this.labAddr,
                this.cbPort, this.cbBaud, this.cbData, this.cbParity, this.cbStop, this.addrvalue, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComSet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "通信设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
