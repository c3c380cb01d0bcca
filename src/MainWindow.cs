/*
 * Runs the main window and the single serial link to a drive, using request and reply frames laid
 * out as Modbus RTU. On load, timers chain the startup: after 100 ms the port settings dialog
 * opens, and confirming it opens the port. About 500 ms later a connect request is sent, and a 1 s
 * timer reports offline mode unless the reply arrives first. sendData stamps the slave address on
 * a request, appends the CRC and records in keyValue which reply is expected. onReceive then
 * collects bytes into the matching buffer until the expected length is reached, and updates the
 * status bar or the child window that asked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using ServoConfig.Properties;

namespace ServoConfig
{
    public partial class MainWindow : Form
    {

        #region 变量
        private IContainer components = null;
        /// <summary>
        /// One port for the whole program; the child windows reach it only through this form's
        /// sendData, and replies come back through onReceive.
        /// </summary>
        private SerialPort mscom = new SerialPort();
        /// <summary>
        /// Set to 1 after a complete parameter reply or after a parameter file is loaded; nothing
        /// here sets it back to 0.
        /// </summary>
        public short read_flag = 0;
        /// <summary>
        /// Filled by comFunc from the settings dialog; sendData writes its low byte over byte 0 of
        /// every request, so the 0x01 in the templates below is always replaced.
        /// </summary>
        public short slaveaddr = 0;
        public bool isDoing = false;//在使用串口通信进行读写操作时，不能进行其它操作时置true
        public bool connect_flag = false;//是否已连接，通信是否已建立
        /// <summary>
        /// Tells onReceive which buffer and length to use for incoming bytes; sendData sets it, and
        /// it returns to Ignore once a handled reply completes.
        /// </summary>
        public KeyValue keyValue = KeyValue.Ignore;
        /// <summary>
        /// Number of bytes of the current reply stored so far, which is also where the next read
        /// starts; sendData resets it to 0.
        /// </summary>
        public int rcvIndex = 0;
        /// <summary>
        /// 163 = 3 header bytes + 79 registers × 2 bytes + 2 CRC bytes; register i sits big-endian
        /// at indexes 3+2i and 4+2i.
        /// </summary>
        public byte[] readpa_rcv = new byte[163];
        public byte[] connect_rcv = new byte[6];
        public byte[] connect_send = new byte[6] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// The last byte, 0x4F, is 79, the register count that matches readpa_rcv and initValue.
        /// </summary>
        public byte[] readpa_send = new byte[6] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x4F };
        public byte[] readone_send = new byte[6] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };
        public byte[] writeone_send = new byte[9] { 0x01, 0x10, 0x00, 00, 0x00, 0x01, 0x02, 0x00, 0x00 };
        /// <summary>
        /// The sizes match the completion counts that onReceive checks: 7 for a single read and 8
        /// for a single write.
        /// </summary>
        public byte[] readone_rcv = new byte[7];
        public byte[] writeone_rcv = new byte[8];
        /// <summary>
        /// These are Windows Forms timers, so their Tick handlers run on the UI thread alongside
        /// onReceive.
        /// </summary>
        private Timer timer_comSet = new Timer();
        private Timer timer_connect = new Timer();
        private Timer timer_connect_check = new Timer();
        private Timer timer_receive = new Timer();
        private ToolStripMenuItem openParamFile;
        private ToolStripMenuItem openOthers;
        public ParamChild pChild;
        public ComSet comSetDialog;
        public Debug debugDialog;
        public EditOne EditOneDialog;
        /// <summary>
        /// Copied into readpa_rcv on load, so the parameter view has values before any read or file
        /// load.
        /// </summary>
        public short[] initValue = new short[79]; 
        #endregion

        public MainWindow()
        {
            InitializeComponent();
        }

        #region 菜单栏与工具栏
        #region 关于
        private void about_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }
        #endregion

        #endregion
        #region 通信
        #region 初始化定时器
        /// <summary>
        /// Only timer_comSet starts enabled; comFunc starts timer_connect, and connectDrive starts
        /// timer_connect_check, forming the startup chain.
        /// </summary>
        private void initTimer()
        {
            timer_comSet.Interval = 100;
            timer_comSet.Tick += new EventHandler(openComSet);
            timer_comSet.Enabled = true;
            timer_connect.Tick += new EventHandler(connectDrive);
            timer_connect.Interval = 500;
            timer_connect.Enabled = false;
            timer_connect_check.Tick += new EventHandler(connectCheck);
            timer_connect_check.Interval = 1000;
            timer_connect_check.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Runs when no complete connect reply stopped this timer within 1000 ms; keyValue stays
        /// Connect, so a late reply still marks the drive connected.
        /// </summary>
        private void connectCheck(object sender, EventArgs e)
        {
            mainStatuslab2.Text = "驱动器连接超时,当前为离线模式...";
            timer_connect_check.Stop();

        }

        /// <summary>
        /// Stops itself, so each Start sends exactly one connect request, and then arms the
        /// timeout.
        /// </summary>
        private void connectDrive(object sender, EventArgs e)
        {
            sendData(connect_send, KeyValue.Connect);
            mainStatuslab2.Text = "正在连接驱动器";
            timer_connect.Stop();
            timer_connect_check.Start();
        }

        #region 打开串口设置窗口函数
        /// <summary>
        /// The dialog is reused until disposed; cancelling disposes it, so the next call builds a
        /// fresh one.
        /// </summary>
        public void comFunc()
        {
            //通信设置对话框事件
            if (comSetDialog == null || comSetDialog.IsDisposed) comSetDialog = new ComSet();  
            if (comSetDialog.ShowDialog() == DialogResult.OK) //单击“确认”按钮 
            {
                // SerialPort rejects a PortName change while open, so the port is closed before
                // any setting is applied.
                if (mscom.IsOpen)//如果选择的通讯口是打开的，则先关掉。
                {
                    mscom.Close();
                }
                // Cleared so that only the connect reply to the new settings can set it again.
                connect_flag = false;
                mscom.PortName = (string)comSetDialog.cbPort.SelectedItem;//设置串口号
                mscom.BaudRate = Convert.ToInt32(comSetDialog.cbBaud.SelectedItem);//波特率
                mscom.DataBits = Convert.ToInt32(comSetDialog.cbData.SelectedItem);//设置数据比特数
                // Index 0 maps to Even, not None; an index outside 0–2 keeps the port's previous
                // parity.
                switch (comSetDialog.cbParity.SelectedIndex)//设置奇偶校验
                {
                    case 0:
                        mscom.Parity = Parity.Even;//偶校验
                        break;
                    case 1:
                        mscom.Parity = Parity.Odd;//奇校验
                        break;
                    case 2:
                        mscom.Parity = Parity.None;//无校验
                        break;

                }
                switch (comSetDialog.cbStop.SelectedIndex)//设置停止位
                {
                    case 0:
                        mscom.StopBits = StopBits.One;//一个停止位
                        break;
                    case 1:
                        mscom.StopBits = StopBits.OnePointFive;
                        break;
                    case 2:
                        mscom.StopBits = StopBits.Two;
                        break;
                }
                // On a non-numeric address the port stays closed, since it was closed above, and
                // no connect is attempted.
                if (!short.TryParse(comSetDialog.addrvalue.Text, out slaveaddr))
                {
                    MessageBox.Show("请输入合法的数字");
                }
                else
                {
                    if (!mscom.IsOpen)
                    {
                        // An open failure returns before timer_connect starts, so no request is
                        // sent on a closed port.
                        try
                        {
                            mscom.Open();
                        }
                        catch
                        {
                            MessageBox.Show("串口打开失败");
                            return;
                        }
                    }
                    timer_connect.Start();
                    
                }
            }
            else
            {
                comSetDialog.Dispose();
            }
        }
        #endregion


        #region openComSet
        /// <summary>
        /// Disabled before comFunc, because the modal dialog keeps pumping messages and the timer
        /// would otherwise tick again and open a second dialog.
        /// </summary>
        private void openComSet(object sender, EventArgs e)
        {
            timer_comSet.Enabled = false;
            comFunc();
        } 
        #endregion
        #endregion

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mscom.IsOpen)
            {
                mscom.Close();
            }
        }

        #region 初始化窗口
        /// <summary>
        /// With a threshold of 1, DataReceived fires as soon as any byte is waiting; onReceive
        /// gathers partial replies across calls.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            initTimer();
            try
            {
                mscom.ReceivedBytesThreshold = 1;
            }
            catch (NotImplementedException)
            {
                // Mono has no threshold and never raises DataReceived, so a timer hands the
                // waiting bytes to onReceive instead.
                timer_receive.Interval = 10;
                timer_receive.Tick += delegate(object s, EventArgs ev) { if (mscom.IsOpen && mscom.BytesToRead > 0) onReceive(s, ev); };
                timer_receive.Start();
            }
            // 1024 bytes is well above the largest reply, 163 bytes.
            mscom.ReadBufferSize = 1024;
            mscom.WriteBufferSize = 1024;
            mscom.DataReceived += new SerialDataReceivedEventHandler(onReceive);
            timer_comSet.Enabled = true;
            // Writes each value big-endian; for example, initValue[0] = 0x1234 gives readpa_rcv[3]
            // = 0x12 and readpa_rcv[4] = 0x34, and i = 78 ends at index 160, leaving 161–162 for
            // the CRC.
            for (int i = 0; i < 79; i++)
            {
                readpa_rcv[3 + i * 2] = (byte)(initValue[i] >> 8);
                readpa_rcv[4 + i * 2] = (byte)initValue[i];
            }
        }
        #endregion

        #region 发送数据
        //参数：array，需要发送的数据，返回其CRC校验值
        private ushort crc_Result(byte[] array)
        {
            // CRC-16 over every byte of the array, starting from 0xFFFF and shifting out the low
            // bit with the reflected polynomial 0xA001; for example, a first byte of 0x01 gives
            // 0xFFFE, whose low bit is 0, so it simply shifts to 0x7FFF.
            ushort CRC_value = 0xFFFF;
            for (int j = 0; j < array.Length; j++)
            {
                CRC_value ^= array[j];
                for (int i = 0; i < 8; i++)
                {
                    if (((CRC_value) & 1) != 0)
                    {
                        CRC_value >>= 1;
                        CRC_value ^= 0xA001;
                    }
                    else
                    {
                        CRC_value >>= 1;
                    }
                }
            }
            return CRC_value;
        }
        /// <summary>
        /// Discards stale input and sets keyValue and rcvIndex before writing, so the reply is not
        /// mixed with older bytes or stored at an old offset. It also changes arr[0] in the
        /// caller's array, so the templates keep the last slave address.
        /// </summary>
        public void sendData(byte[] arr, KeyValue key)
        {
            mscom.DiscardInBuffer();
            keyValue=key;
            rcvIndex = 0;
            arr[0] = (byte)(slaveaddr);
            ushort CRC_num = crc_Result(arr);
            // The frame grows by 2 CRC bytes, so a 6-byte read request is sent as 8 bytes and the
            // 9-byte write request as 11.
            int lenarr = arr.Length+2;
            byte[] full_arr = new byte[lenarr];          
            for (int i = 0; i < arr.Length; i++)
            {
                full_arr[i] = arr[i];
            }
            // The CRC goes low byte first; 0x1234 is sent as 0x34 then 0x12, which is the order
            // crc_Check reads back.
            for (int i = 0; i < 2; i++)
            {
                full_arr[lenarr - 2 + i] = (byte)CRC_num;
                CRC_num >>= 8;
            }
            mscom.Write(full_arr, 0, lenarr);
        } 
        #endregion

        #region 处理读取数据事件
        /// <summary>
        /// DataReceived raises this on a serial port worker thread, so it hands itself to the UI
        /// thread, which alone touches the controls, keyValue and rcvIndex. Each call appends whatever
        /// has arrived at rcvIndex, and a reply counts as complete only when the running total
        /// equals the exact length for the current keyValue. While keyValue is Ignore or an
        /// unhandled kind, incoming bytes are left unread.
        /// </summary>
        private void onReceive(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(onReceive), sender, e);
                return;
            }
            #region 如果接受的是读取数据包
            // Only the bytes waiting now are read; anything arriving later triggers another call
            // and lands at the updated rcvIndex.
            int bytes = mscom.BytesToRead;//本次读取的字节数
            short d = 0;
            switch (keyValue)
            {
                case KeyValue.Readpa:
                    mscom.Read(readpa_rcv, rcvIndex, bytes);//读取数据
                    rcvIndex += bytes;
                    // A full parameter reply may arrive over several calls, for example 100 bytes
                    // and then 63. On completion the timeout is stopped and reloadData reads the
                    // refreshed buffer.
                    if (rcvIndex == 163)
                    {
                        rcvIndex = 0;
                        keyValue = KeyValue.Ignore;
                        pChild.timer_readTimeOut.Stop();
                        isDoing = false;
                        pChild.paramStaDis.Text = "读取参数成功";
                        read_flag = 1;
                        pChild.reloadData();
                    }
                    break;
                case KeyValue.Writepa:
                    break;
                case KeyValue.Writep3:
                    break;
                case KeyValue.Readsta:
                    break;
                case KeyValue.Readp3:
                    break;
                case KeyValue.Connect:
                    mscom.Read(connect_rcv, rcvIndex, bytes);
                    rcvIndex += bytes;
                    // A connect reply completes at 5 bytes; rcvIndex is not cleared here, and the
                    // next sendData resets it.
                    if (rcvIndex == 5)
                    {
                        connect_flag = true;
                        timer_connect_check.Stop();
                        mainStatuslab2.Text = "驱动器已连接,当前为在线模式...";
                        keyValue = KeyValue.Ignore;
                    }
                    break;
                case KeyValue.ReadOne:
                    mscom.Read(readone_rcv, rcvIndex, bytes);
                    rcvIndex += bytes;
                    if (rcvIndex == 7)
                    {
                        rcvIndex = 0;
                        keyValue = KeyValue.Ignore;
                        isDoing = false;
                        // Builds a signed value from bytes 3 and 4; 0xFF then 0xFE gives 0xFF,
                        // then -256 after the shift, then -2.
                        d |= readone_rcv[3];
                        d <<= 8;
                        d |= readone_rcv[4];
                        EditOneDialog.RDecValue.Text = d.ToString();
                        EditOneDialog.readstatus.Text = "读取参数成功";
                    }
                    break;
                case KeyValue.WriteOne:
                    mscom.Read(writeone_rcv, rcvIndex, bytes);
                    rcvIndex += bytes;
                    if (rcvIndex == 8)
                    {
                        rcvIndex = 0;
                        keyValue = KeyValue.Ignore;
                        isDoing = false;
                        EditOneDialog.writestatus.Text = "写入参数成功";
                    }
                    break;
                case KeyValue.WriteDebug:
                    // The reply goes straight into the debug window's own buffer; byte 3 of it
                    // then picks which of the two status texts is shown.
                    mscom.Read(debugDialog.debugreceive, rcvIndex, bytes);
                    rcvIndex += bytes;
                    if (rcvIndex == 8)
                    {
                        rcvIndex = 0;
                        keyValue = KeyValue.Ignore;
                        isDoing = false;
                        if( debugDialog.debugreceive[3] == 0x62 )
                            debugDialog.debugSetStatus.Text = "状态：写入寄存器成功......";
                        else
                            debugDialog.debugSetStatus.Text = "状态：修改缓存成功......";
                    }
                    break;
                default:
                    break;
            } 
            #endregion
        }
        #endregion

        #region crc校验数据
        /// <summary>
        /// Runs the same CRC over all but the last two bytes and compares it with those two bytes
        /// read low byte first; trailing bytes 0x34, 0x12 mean 0x1234.
        /// </summary>
        private bool crc_Check(byte[] array)
        {
            ushort CRC_value = 0xFFFF;
            for (int j = 0; j < array.Length - 2; j++)
            {
                CRC_value ^= array[j];
                for (int i = 0; i < 8; i++)
                {
                    if (((CRC_value) & 1) != 0)
                    {
                        CRC_value >>= 1;
                        CRC_value ^= 0xA001;
                    }
                    else
                    {
                        CRC_value >>= 1;
                    }
                }
            }
            if (CRC_value == array[array.Length - 1] * 256 + array[array.Length - 2])
                return true;
            else return false;
        }
        #endregion
        #region 菜单栏弹出事件
        /// <summary>
        /// Keeps a single parameter window, creating it again only after it has been disposed;
        /// passing this gives it access to the shared buffers and sendData.
        /// </summary>
        private void editParam_Click(object sender, EventArgs e)
        {
            if (pChild == null || pChild.IsDisposed)
            {
                pChild = new ParamChild(this);
                pChild.Show();
            }
            else
            {
                pChild.Activate();
            }
        }
        #endregion
        #region 打开参数文件
        /// <summary>
        /// The file contents replace readpa_rcv with a new array, laid out like a parameter reply,
        /// so reloadData shows them with no drive attached.
        /// </summary>
        private void openParamFile_Click(object sender, EventArgs e)
        {
            openParamDialog.Filter = "打开参数(*.par)|*.par";
            if (openParamDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream openFile = new FileStream(openParamDialog.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader binRead = new BinaryReader(openFile);
                // ReadBytes returns fewer than 163 bytes if the file is shorter. The array is then
                // padded with 0 to 163 bytes, so a later read reply still fits.
                readpa_rcv = binRead.ReadBytes(163);
                Array.Resize(ref readpa_rcv, 163);
                binRead.Close();
                openFile.Close();
                // The window is shown before reloadData in both branches, so an existing window is
                // refreshed in place.
                if (pChild == null || pChild.IsDisposed)
                {
                    pChild = new ParamChild(this);
                    pChild.Show();
                    pChild.reloadData();
                }
                else
                {
                    pChild.reloadData();
                }
                read_flag = 1;//脱机状态，读文件
            }
        } 
        #endregion

        #region 窗口排列方式
        /// <summary>
        /// LayoutMdi arranges only the forms whose MdiParent is this window.
        /// </summary>
        private void horizontalView_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void verticalView_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void overlapView_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        } 
        #endregion

        #region 通信设置工具栏点击
        /// <summary>
        /// Shared by the settings menu item and the toolbar button.
        /// </summary>
        private void comSet_Click(object sender, EventArgs e)
        {
            comFunc();
        } 
        #endregion

        #region point to point 模式下调试程序窗体打开
        /// <summary>
        /// Same single-instance pattern as the parameter window.
        /// </summary>
        private void Debug_Click(object sender, EventArgs e)
        {
            if (debugDialog == null || debugDialog.IsDisposed)
            {
                debugDialog = new Debug(this);
                debugDialog.Show();
            }
            else
            {
                debugDialog.Activate();
            }
        }
        #endregion

        #region In速度模式下单个读写寄存器操作
        /// <summary>
        /// Same single-instance pattern; the dialog passes this so its replies reach onReceive.
        /// </summary>
        private void ReadWriteSingle_Click(object sender, EventArgs e)
        {
            if (EditOneDialog == null || EditOneDialog.IsDisposed)
            {
                EditOneDialog = new EditOne(this);
                EditOneDialog.Show();
            }
            else
            {
                EditOneDialog.Activate();
            }
        }
        #endregion
    }
    #region 传送数据类型
    /// <summary>
    /// onReceive handles Readpa, Connect, ReadOne, WriteOne and WriteDebug; for the other kinds,
    /// incoming bytes stay unread. Ignore is the idle state between replies.
    /// </summary>
    public enum KeyValue
    {
        Readpa,
        Writepa,
        Writep3,
        Readsta,
        Readp3,
        Connect,
        ReadOne,
        WriteOne,
        Ignore,
        WriteDebug
    } 
    #endregion
}
