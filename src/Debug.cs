/*
 * Child window of the main window that writes one register through EditOne.writeRegister, passing
 * its own hex address, decimal value and status label, tagged KeyValue.WriteDebug instead of
 * WriteOne.
 */
using System;
using System.Windows.Forms;

namespace ServoConfig
{
    public partial class Debug : Form
    {
        private MainWindow main;
        public byte[] debugreceive = new byte[8];

        public Debug(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            this.MdiParent = main;
        }

        #region 写入
        private void debugWrite_Click(object sender, EventArgs e)
        {
            EditOne.writeRegister(main, debugAddr.Text, debugValue.Text, debugSetStatus, KeyValue.WriteDebug);
        }
        #endregion
    }
}
