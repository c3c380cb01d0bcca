/*
 * Child window that reads or writes one drive register. Each handler parses its input and stops
 * with a message while main.connect_flag is false. Otherwise it patches the address, and for
 * writes the value, into the main window's shared readone_send or writeone_send buffer, sets
 * main.isDoing and hands the buffer to main.sendData with a KeyValue tag.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ServoConfig
{
    public partial class EditOne : Form
    {
        private MainWindow main;

        public EditOne(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            this.MdiParent = main;
        }

        #region 读取
        private void read_Click(object sender, EventArgs e)
        {
            ushort addr;
            // The address is hex, so "4E" parses to 0x004E; text that fails to parse or exceeds
            // FFFF shows a message box and sends nothing.
            if (!ushort.TryParse(readAddr.Text, NumberStyles.HexNumber, null, out addr))
            {
                MessageBox.Show("请输入合法的数字");
            }
            else if (!main.connect_flag)
            {
                readstatus.Text = "驱动器未连接";
            }
            else
            {
                // High byte first: 0x004E sets byte 2 to 0x00 and byte 3 to 0x4E.
                main.readone_send[2] = (byte)(addr >> 8);
                main.readone_send[3] = (byte)addr;
                main.isDoing = true;
                main.sendData(main.readone_send, KeyValue.ReadOne);
            }
        }
        #endregion

        #region 写入
        private void write_Click(object sender, EventArgs e)
        {
            writeRegister(main, writeAddr.Text, writeValue.Text, writestatus, KeyValue.WriteOne);
        }

        // 地址为十六进制，数值为十进制，填入writeone_send后发送；点动调试窗口共用
        public static void writeRegister(MainWindow main, string addrText, string valueText, Label status, KeyValue key)
        {
            ushort addr;
            short value;
            // The value must fit -32768..32767, and both parses must succeed before the connection
            // is checked.
            if (!ushort.TryParse(addrText, NumberStyles.HexNumber, null, out addr) || !short.TryParse(valueText, out value))
            {
                MessageBox.Show("请输入合法的数字");
            }
            else if (!main.connect_flag)
            {
                status.Text = "驱动器未连接";
            }
            else
            {
                main.writeone_send[2] = (byte)(addr >> 8);
                main.writeone_send[3] = (byte)addr;
                // Split high byte first from the two's-complement bits: -200 is 0xFF38, so byte 7
                // gets 0xFF and byte 8 gets 0x38.
                main.writeone_send[7] = (byte)(value >> 8);
                main.writeone_send[8] = (byte)value;
                main.isDoing = true;
                main.sendData(main.writeone_send, key);
            }
        }
        #endregion
    }
}
