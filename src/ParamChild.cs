/*
 * Child window that lists 79 registers from main.readpa_rcv as rows of hex index and signed value,
 * filled when the window is built. The read button sends main.readpa_send and starts a 1 s timer.
 * If that timer ticks, it clears main.isDoing, sets keyValue to Ignore and reports the timeout.
 */
using System;
using System.Windows.Forms;

namespace ServoConfig
{
    public partial class ParamChild : Form
    {
        private MainWindow main;

        public ParamChild(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            this.MdiParent = main;
            reloadData();
        }

        #region 显示参数
        public void reloadData()
        {
            // rcv needs at least 161 bytes, since row 78 reads indexes 159 and 160.
            byte[] rcv = main.readpa_rcv;
            paramGrid.Rows.Clear();
            // 第i个参数在第3+2i、4+2i字节，高字节在前
            for (int i = 0; i < 79; i++)
            {
                // Bytes 0xFF, 0x38 give 0xFF38, which the short cast turns into -200.
                paramGrid.Rows.Add(i.ToString("X2"), (short)(rcv[3 + i * 2] << 8 | rcv[4 + i * 2]));
            }
        }
        #endregion

        #region 读取参数
        private void readParam_Click(object sender, EventArgs e)
        {
            if (!main.connect_flag)
            {
                paramStaDis.Text = "驱动器未连接";
                return;
            }
            main.isDoing = true;
            main.sendData(main.readpa_send, KeyValue.Readpa);
            timer_readTimeOut.Start();
        }

        private void timer_readTimeOut_Tick(object sender, EventArgs e)
        {
            timer_readTimeOut.Stop();
            main.isDoing = false;
            main.keyValue = KeyValue.Ignore;
            paramStaDis.Text = "读取参数超时";
        }
        #endregion
    }
}
