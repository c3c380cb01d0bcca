using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
    partial class ParamChild
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView paramGrid;
        private Button readParam;
        public Label paramStaDis;
        public Timer timer_readTimeOut;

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
            this.paramGrid = new DataGridView();
            this.readParam = new Button();
            this.paramStaDis = new Label();
            this.timer_readTimeOut = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.paramGrid)).BeginInit();
            this.SuspendLayout();
            this.paramGrid.AllowUserToAddRows = false;
            this.paramGrid.AllowUserToDeleteRows = false;
            this.paramGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paramGrid.ColumnCount = 2;
            this.paramGrid.Columns[0].HeaderText = "地址";
            this.paramGrid.Columns[1].HeaderText = "数值";
            this.paramGrid.Location = new Point(10, 10);
            this.paramGrid.Name = "paramGrid";
            this.paramGrid.ReadOnly = true;
            this.paramGrid.RowHeadersVisible = false;
            this.paramGrid.Size = new Size(260, 340);
            this.readParam.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.readParam.Location = new Point(10, 360);
            this.readParam.Name = "readParam";
            this.readParam.Size = new Size(75, 23);
            this.readParam.Text = "读取参数";
            this.readParam.Click += new System.EventHandler(this.readParam_Click);
            this.paramStaDis.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.paramStaDis.Location = new Point(100, 365);
            this.paramStaDis.Name = "paramStaDis";
            this.paramStaDis.AutoSize = true;
            this.timer_readTimeOut.Interval = 1000;
            this.timer_readTimeOut.Tick += new System.EventHandler(this.timer_readTimeOut_Tick);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 395);
            this.Controls.Add(this.paramGrid);
            this.Controls.Add(this.readParam);
            this.Controls.Add(this.paramStaDis);
            this.Name = "ParamChild";
            this.Text = "编辑参数";
            ((System.ComponentModel.ISupportInitialize)(this.paramGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
