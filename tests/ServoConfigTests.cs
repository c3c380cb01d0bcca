// Runs the program's windows against the drive stand-in; stubs/start.sh names its port in SERVO_PORT.
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServoConfig.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own MainWindow, which
    /// Dispose closes and disposes; parallel runs are switched off, so only one window uses the
    /// port at a time.
    /// </summary>
    public class ServoConfigTests : IDisposable
    {
        MainWindow main = new MainWindow();

        public void Dispose()
        {
            main.Close();
            main.Dispose();
        }

        /// <summary>
        /// Polls done every 10 ms for up to 3 s, calling Application.DoEvents between checks so
        /// timers, Shown handlers and control updates run on this thread while it waits; returns
        /// false once the deadline passes.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(3); !done(); Thread.Sleep(10))
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
            }
            return true;
        }

        /// <summary>
        /// Text of the second item on the window's only StatusStrip; Single throws if there is none
        /// or more than one.
        /// </summary>
        string Status { get { return main.Controls.OfType<StatusStrip>().Single().Items[1].Text; } }

        // a menu item by its text, or a toolbar button by its tooltip
        void Click(string text)
        {
            // MenuStrip derives from ToolStrip, so menus and toolbars are both searched, but only
            // top-level items and their direct drop-down items; First throws when nothing matches.
            var strips = main.Controls.OfType<ToolStrip>();
            var items = strips.SelectMany(s => s.Items.OfType<ToolStripItem>())
                .SelectMany(i => new[] { i }.Concat((i as ToolStripMenuItem)?.DropDownItems.OfType<ToolStripItem>() ?? new ToolStripItem[0]));
            items.First(i => i.Text == text || i.ToolTipText == text).PerformClick();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too, which the EditOne boxes need as they sit inside group
            // boxes; Single throws on zero or several matches, and the cast throws on a wrong
            // type.
            return (T)form.Controls.Find(name, true).Single();
        }

        // shows the main window; the settings dialog that opens by itself is answered by answer
        void Start(Action<ComSet> answer)
        {
            // The dialog is placed in main.comSetDialog before Show so answer is hooked to it;
            // Shown fires once the dialog is on screen.
            ComSet dialog = main.comSetDialog = new ComSet();
            dialog.Shown += (s, e) => answer(dialog);
            main.Show();
        }

        void Start(string addr)
        {
            Start(d =>
            {
                // Picks the port named by SERVO_PORT, sets the station address, and presses OK,
                // whose DialogResult closes the dialog.
                d.cbPort.SelectedItem = Environment.GetEnvironmentVariable("SERVO_PORT");
                d.addrvalue.Text = addr;
                d.AcceptButton.PerformClick();
            });
        }

        void Connect()
        {
            // Address 1 is the drive's default address.
            Start("1");
            Assert.True(WaitFor(() => main.connect_flag));
        }

        void StartOffline()
        {
            // cancelled turns true only after the Shown handler has pressed Cancel, so the wait
            // ends once the dialog was answered.
            bool cancelled = false;
            Start(d => { d.CancelButton.PerformClick(); cancelled = true; });
            Assert.True(WaitFor(() => cancelled));
        }

        void Write(Form form, string addrBox, string valueBox, string button, string addr, string value)
        {
            Find<TextBox>(form, addrBox).Text = addr;
            Find<TextBox>(form, valueBox).Text = value;
            Find<Button>(form, button).PerformClick();
        }

        void ReadOne(string addr)
        {
            Find<TextBox>(main.EditOneDialog, "readAddr").Text = addr;
            Find<Button>(main.EditOneDialog, "read").PerformClick();
        }

        [Fact]
        public void StartShowsToolbarIconsAndOpensComSetThatCancelLeavesOffline()
        {
            StartOffline();
            // Every button on the toolbar named mainTool must carry an image, and after Cancel the
            // settings dialog is disposed.
            Assert.All(main.Controls.OfType<ToolStrip>().Single(s => s.Name == "mainTool").Items.OfType<ToolStripButton>(), b => Assert.NotNull(b.Image));
            Assert.True(main.comSetDialog.IsDisposed);
            Assert.Equal("驱动器未连接", Status);
        }

        [Fact]
        public void ConnectGoesOnlineWhenTheDriveAnswers()
        {
            Connect();
            Assert.Equal("驱动器已连接,当前为在线模式...", Status);
        }

        [Fact]
        public void ConnectTimesOutToOfflineAtAnAddressNoDriveAnswers()
        {
            // The drive answers only frames whose first byte is its own address, so at address 2
            // no reply comes and the status must show the connect timeout within 3 s.
            Start("2");
            Assert.True(WaitFor(() => Status == "驱动器连接超时,当前为离线模式..."));
            Assert.False(main.connect_flag);
        }

        [Fact]
        public void ClosingTheMainWindowClosesThePort()
        {
            Connect();
            // mscom is private and is read by reflection before Close, so the same SerialPort
            // object is checked afterwards.
            var port = (SerialPort)typeof(MainWindow).GetField("mscom", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            main.Close();
            Assert.False(port.IsOpen);
        }

        [Fact]
        public void AboutShowsAsADialog()
        {
            bool shown = false;
            // If About is shown with ShowDialog, Click blocks in its modal loop; the timer still
            // ticks there, records Modal and presses OK, which ends the loop. If About never
            // appears, shown stays false.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var about = Application.OpenForms.OfType<About>().FirstOrDefault();
                if (about == null) return;
                shown = about.Modal;
                about.AcceptButton.PerformClick();
            };
            StartOffline();
            timer.Start();
            Click("关于...");
            timer.Stop();
            Assert.True(shown);
        }

        // 文件→打开参数, answering the file dialog with a file that holds par
        void OpenParamFile(byte[] par)
        {
            // The bytes go to a fixed temp file; the timer waits for the last open form to hold a
            // ComboBox reading "openfile", stops itself so it answers once, types the path and
            // accepts.
            string path = Path.Combine(Path.GetTempPath(), "servo-test.par");
            File.WriteAllBytes(path, par);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().Last();
                var fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "openfile");
                if (fileName == null) return;
                timer.Stop();
                fileName.Text = path;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Click("打开参数");
        }

        [Fact]
        public void OpenParamFileShowsItsValuesOffline()
        {
            // Row i reads bytes 3+2i and 4+2i, so 0xFF, 0x38 make row 0 read -200, and 0x12, 0x34
            // at 159 and 160 make row 78 read 0x1234; AllowUserToAddRows is off, so no blank row
            // adds to the count of 79.
            byte[] par = new byte[163];
            par[3] = 0xFF;
            par[4] = 0x38;
            par[159] = 0x12;
            par[160] = 0x34;
            StartOffline();
            OpenParamFile(par);
            var grid = Find<DataGridView>(main.pChild, "paramGrid");
            Assert.Equal(79, grid.Rows.Count);
            Assert.Equal((short)-200, grid.Rows[0].Cells[1].Value);
            Assert.Equal((short)0x1234, grid.Rows[78].Cells[1].Value);
        }

        [Fact]
        public void SingleRegisterWritesAndReadsBackANegativeValue()
        {
            // -200 travels as 0xFF38 and the drive keeps it unsigned as 65336, so reading back
            // "-200" shows the sign is restored.
            Connect();
            Click("读写单个寄存器");
            Write(main.EditOneDialog, "writeAddr", "writeValue", "write", "5", "-200");
            Assert.True(WaitFor(() => main.EditOneDialog.writestatus.Text == "写入参数成功"));
            ReadOne("5");
            Assert.True(WaitFor(() => main.EditOneDialog.readstatus.Text == "读取参数成功"));
            Assert.Equal("-200", main.EditOneDialog.RDecValue.Text);
        }

        [Fact]
        public void DebugWriteTellsRegister62FromTheCacheAndTheDriveHoldsTheValue()
        {
            // Addresses are hex, so "62" is register 0x62 and "10" is 0x10. The two writes get
            // different status texts, and reading 0x10 back shows the drive holds 9 even though
            // that status names the cache.
            Connect();
            Click("点动调试");
            Write(main.debugDialog, "debugAddr", "debugValue", "debugWrite", "62", "7");
            Assert.True(WaitFor(() => main.debugDialog.debugSetStatus.Text == "状态：写入寄存器成功......"));
            Write(main.debugDialog, "debugAddr", "debugValue", "debugWrite", "10", "9");
            Assert.True(WaitFor(() => main.debugDialog.debugSetStatus.Text == "状态：修改缓存成功......"));
            Click("读写单个寄存器");
            ReadOne("10");
            Assert.True(WaitFor(() => main.EditOneDialog.RDecValue.Text == "9"));
        }

        [Fact]
        public void ReadParametersShowsWhatTheDriveHolds()
        {
            // 0x4E is 78, the last of the 79 rows, which X2 formatting labels "4E"; -31000 is sent
            // as 0x86E8 and must come back signed.
            Connect();
            Click("读写单个寄存器");
            Write(main.EditOneDialog, "writeAddr", "writeValue", "write", "4E", "-31000");
            Assert.True(WaitFor(() => main.EditOneDialog.writestatus.Text == "写入参数成功"));
            Click("编辑参数");
            Find<Button>(main.pChild, "readParam").PerformClick();
            Assert.True(WaitFor(() => main.pChild.paramStaDis.Text == "读取参数成功"));
            var grid = Find<DataGridView>(main.pChild, "paramGrid");
            Assert.Equal(79, grid.Rows.Count);
            Assert.Equal("4E", grid.Rows[78].Cells[0].Value);
            Assert.Equal((short)-31000, grid.Rows[78].Cells[1].Value);
        }

        [Fact]
        public void ReadParametersAfterAShortParamFileShowsAll79()
        {
            // The opened file holds only 5 bytes, far fewer than the 161 that reloadData indexes,
            // yet a read from the drive must still fill all 79 rows.
            Connect();
            OpenParamFile(new byte[] { 0x01, 0x03, 0x02, 0x01, 0x2C });
            Find<Button>(main.pChild, "readParam").PerformClick();
            Assert.True(WaitFor(() => main.pChild.paramStaDis.Text == "读取参数成功"));
            Assert.Equal(79, Find<DataGridView>(main.pChild, "paramGrid").Rows.Count);
        }

        // on .NET DataReceived calls onReceive on a worker thread; Mono raises no DataReceived, so the test does
        [Fact]
        public void ReadParametersReplyOnAWorkerThreadIsShownOnTheUIThread()
        {
            Connect();
            // With this check on, touching a control from the worker throws, so any direct control
            // access inside onReceive would land in error.
            Control.CheckForIllegalCrossThreadCalls = true;
            var field = BindingFlags.NonPublic | BindingFlags.Instance;
            ((System.Windows.Forms.Timer)typeof(MainWindow).GetField("timer_receive", field).GetValue(main)).Stop();
            var port = (SerialPort)typeof(MainWindow).GetField("mscom", field).GetValue(main);
            Click("编辑参数");
            Find<Button>(main.pChild, "readParam").PerformClick();
            Exception error = null;
            var worker = new Thread(() =>
            {
                try
                {
                    while (port.BytesToRead < 163) Thread.Sleep(10);
                    typeof(MainWindow).GetMethod("onReceive", field).Invoke(main, new object[] { port, EventArgs.Empty });
                }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            worker.Start();
            Assert.True(WaitFor(() => !worker.IsAlive));
            Assert.Null(error);
            Assert.True(WaitFor(() => main.pChild.paramStaDis.Text == "读取参数成功"));
        }

        [Fact]
        public void ReadParametersTimesOutWhenTheDriveDoesNotAnswer()
        {
            Connect();
            // Changing slaveaddr after connecting leaves the drive silent, so only the 1 s timer
            // ends the read: isDoing is set at once, then cleared with keyValue set to Ignore when
            // it fires.
            main.slaveaddr = 2;
            Click("编辑参数");
            Find<Button>(main.pChild, "readParam").PerformClick();
            Assert.True(main.isDoing);
            Assert.True(WaitFor(() => main.pChild.paramStaDis.Text == "读取参数超时"));
            Assert.False(main.isDoing);
            Assert.Equal(KeyValue.Ignore, main.keyValue);
        }

        [Fact]
        public void OfflineWindowsSayNotConnectedAndSendNothing()
        {
            // All four handlers test connect_flag before touching isDoing or sendData, so offline
            // each reports "驱动器未连接" and nothing is sent.
            StartOffline();
            Click("编辑参数");
            Click("读写单个寄存器");
            Click("点动调试");
            Find<Button>(main.pChild, "readParam").PerformClick();
            ReadOne("5");
            Write(main.EditOneDialog, "writeAddr", "writeValue", "write", "5", "1");
            Write(main.debugDialog, "debugAddr", "debugValue", "debugWrite", "62", "1");
            Assert.Equal("驱动器未连接", main.pChild.paramStaDis.Text);
            Assert.Equal("驱动器未连接", main.EditOneDialog.readstatus.Text);
            Assert.Equal("驱动器未连接", main.EditOneDialog.writestatus.Text);
            Assert.Equal("驱动器未连接", main.debugDialog.debugSetStatus.Text);
            Assert.False(main.isDoing);
            Assert.Equal(KeyValue.Ignore, main.keyValue);
        }

        [Fact]
        public void WindowLayoutTilesTheChildWindows()
        {
            StartOffline();
            Click("读写单个寄存器");
            Click("点动调试");
            // Tiled one above the other, the children share a left edge; side by side, they share
            // a top edge.
            Click("水平显示");
            Assert.Equal(main.EditOneDialog.Left, main.debugDialog.Left);
            Assert.NotEqual(main.EditOneDialog.Top, main.debugDialog.Top);
            Click("垂直显示");
            Assert.Equal(main.EditOneDialog.Top, main.debugDialog.Top);
            Assert.NotEqual(main.EditOneDialog.Left, main.debugDialog.Left);
        }
    }
}
