using System;
using System.Drawing;
using System.Windows.Forms;
using ServoConfig.Properties;

namespace ServoConfig
{
    partial class MainWindow
    {
        private MenuStrip mainMenu;
        private ToolStripMenuItem file;
        private ToolStripMenuItem setting;
        private ToolStripMenuItem language;
        private ToolStripMenuItem tool;
        private ToolStripMenuItem stateMonitor;
        private ToolStripMenuItem errorInfo;
        private ToolStripMenuItem parameter;
        private ToolStripMenuItem editParam;
        private ToolStripMenuItem oneKeySet;
        private ToolStripMenuItem window;
        private ToolStripMenuItem overlapView;
        private ToolStripMenuItem horizontalView;
        private ToolStripMenuItem verticalView;
        private ToolStripMenuItem description;
        private ToolStripMenuItem instruction;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem softwareInstruction;
        private ToolStripMenuItem contactUs;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem about;
        private ToolStrip mainTool;
        private OpenFileDialog openParamDialog;
        private StatusStrip mainStatus;
        private ToolStripStatusLabel mainStatuslab1;
        private ToolStripStatusLabel mainStatuslab2;
        private ToolStripMenuItem comSet;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripButton toolComset;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolEditparam;
        private ToolStripButton toolOpenfile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton Debug;
        private ToolStripButton ReadWriteSingle;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.mainMenu = new MenuStrip();
            this.file = new ToolStripMenuItem();
            this.openParamFile = new ToolStripMenuItem();
            this.openOthers = new ToolStripMenuItem();
            this.setting = new ToolStripMenuItem();
            this.comSet = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.language = new ToolStripMenuItem();
            this.tool = new ToolStripMenuItem();
            this.stateMonitor = new ToolStripMenuItem();
            this.errorInfo = new ToolStripMenuItem();
            this.parameter = new ToolStripMenuItem();
            this.editParam = new ToolStripMenuItem();
            this.oneKeySet = new ToolStripMenuItem();
            this.window = new ToolStripMenuItem();
            this.overlapView = new ToolStripMenuItem();
            this.horizontalView = new ToolStripMenuItem();
            this.verticalView = new ToolStripMenuItem();
            this.description = new ToolStripMenuItem();
            this.instruction = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.softwareInstruction = new ToolStripMenuItem();
            this.contactUs = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.about = new ToolStripMenuItem();
            this.mainTool = new ToolStrip();
            this.toolComset = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolOpenfile = new ToolStripButton();
            this.toolEditparam = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.Debug = new ToolStripButton();
            this.ReadWriteSingle = new ToolStripButton();
            this.openParamDialog = new OpenFileDialog();
            this.mainStatus = new StatusStrip();
            this.mainStatuslab1 = new ToolStripStatusLabel();
            this.mainStatuslab2 = new ToolStripStatusLabel();
            this.mainMenu.SuspendLayout();
            this.mainTool.SuspendLayout();
            this.mainStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new ToolStripItem[] {
            this.file,
            this.setting,
            this.tool,
            this.parameter,
            this.window,
            this.description});
            this.mainMenu.Location = new Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new Size(767, 25);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "主菜单";
            // 
            // file
            // 
            this.file.DropDownItems.AddRange(new ToolStripItem[] {
            this.openParamFile,
            this.openOthers});
            this.file.Name = "file";
            this.file.Size = new Size(44, 21);
            this.file.Text = "文件";
            // 
            // openParamFile
            // 
            this.openParamFile.Name = "openParamFile";
            this.openParamFile.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
            this.openParamFile.Size = new Size(168, 22);
            this.openParamFile.Text = "打开参数";
            this.openParamFile.Click += new EventHandler(this.openParamFile_Click);
            // 
            // openOthers
            // 
            this.openOthers.Enabled = false;
            this.openOthers.Name = "openOthers";
            this.openOthers.Size = new Size(168, 22);
            this.openOthers.Text = "打开其他";
            // 
            // setting
            // 
            this.setting.DropDownItems.AddRange(new ToolStripItem[] {
            this.comSet,
            this.toolStripMenuItem4,
            this.language});
            this.setting.Name = "setting";
            this.setting.Size = new Size(44, 21);
            this.setting.Text = "设置";
            // 
            // comSet
            // 
            this.comSet.Name = "comSet";
            this.comSet.Size = new Size(124, 22);
            this.comSet.Text = "通信设置";
            this.comSet.Click += new EventHandler(this.comSet_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(121, 6);
            // 
            // language
            // 
            this.language.Enabled = false;
            this.language.Name = "language";
            this.language.Size = new Size(124, 22);
            this.language.Text = "语言";
            // 
            // tool
            // 
            this.tool.DropDownItems.AddRange(new ToolStripItem[] {
            this.stateMonitor,
            this.errorInfo});
            this.tool.Name = "tool";
            this.tool.Size = new Size(44, 21);
            this.tool.Text = "工具";
            // 
            // stateMonitor
            // 
            this.stateMonitor.Name = "stateMonitor";
            this.stateMonitor.Size = new Size(124, 22);
            // 
            // errorInfo
            // 
            this.errorInfo.Enabled = false;
            this.errorInfo.Name = "errorInfo";
            this.errorInfo.Size = new Size(124, 22);
            this.errorInfo.Text = "报警信息";
            // 
            // parameter
            // 
            this.parameter.DropDownItems.AddRange(new ToolStripItem[] {
            this.editParam,
            this.oneKeySet});
            this.parameter.Name = "parameter";
            this.parameter.Size = new Size(44, 21);
            this.parameter.Text = "参数";
            // 
            // editParam
            // 
            this.editParam.Name = "editParam";
            this.editParam.Size = new Size(148, 22);
            this.editParam.Text = "编辑参数";
            this.editParam.Click += new EventHandler(this.editParam_Click);
            // 
            // oneKeySet
            // 
            this.oneKeySet.Enabled = false;
            this.oneKeySet.Name = "oneKeySet";
            this.oneKeySet.Size = new Size(148, 22);
            this.oneKeySet.Text = "一键设置模式";
            // 
            // window
            // 
            this.window.DropDownItems.AddRange(new ToolStripItem[] {
            this.overlapView,
            this.horizontalView,
            this.verticalView});
            this.window.Name = "window";
            this.window.Size = new Size(44, 21);
            this.window.Text = "窗口";
            // 
            // overlapView
            // 
            this.overlapView.Name = "overlapView";
            this.overlapView.Size = new Size(124, 22);
            this.overlapView.Text = "重叠显示";
            this.overlapView.Click += new EventHandler(this.overlapView_Click);
            // 
            // horizontalView
            // 
            this.horizontalView.Name = "horizontalView";
            this.horizontalView.Size = new Size(124, 22);
            this.horizontalView.Text = "水平显示";
            this.horizontalView.Click += new EventHandler(this.horizontalView_Click);
            // 
            // verticalView
            // 
            this.verticalView.Name = "verticalView";
            this.verticalView.Size = new Size(124, 22);
            this.verticalView.Text = "垂直显示";
            this.verticalView.Click += new EventHandler(this.verticalView_Click);
            // 
            // description
            // 
            this.description.DropDownItems.AddRange(new ToolStripItem[] {
            this.instruction,
            this.toolStripMenuItem2,
            this.softwareInstruction,
            this.contactUs,
            this.toolStripMenuItem3,
            this.about});
            this.description.Name = "description";
            this.description.Size = new Size(44, 21);
            this.description.Text = "说明";
            // 
            // instruction
            // 
            this.instruction.Enabled = false;
            this.instruction.Name = "instruction";
            this.instruction.Size = new Size(148, 22);
            this.instruction.Text = "驱动器说明书";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(145, 6);
            // 
            // softwareInstruction
            // 
            this.softwareInstruction.Enabled = false;
            this.softwareInstruction.Name = "softwareInstruction";
            this.softwareInstruction.Size = new Size(148, 22);
            this.softwareInstruction.Text = "软件操作手册";
            // 
            // contactUs
            // 
            this.contactUs.Enabled = false;
            this.contactUs.Name = "contactUs";
            this.contactUs.Size = new Size(148, 22);
            this.contactUs.Text = "联系我们";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(145, 6);
            // 
            // about
            // 
            this.about.Name = "about";
            this.about.Size = new Size(148, 22);
            this.about.Text = "关于...";
            this.about.Click += new EventHandler(this.about_Click);
            // 
            // mainTool
            // 
            this.mainTool.Items.AddRange(new ToolStripItem[] {
            this.toolComset,
            this.toolStripSeparator1,
            this.toolOpenfile,
            this.toolEditparam,
            this.toolStripSeparator2,
            this.Debug,
            this.ReadWriteSingle});
            this.mainTool.Location = new Point(0, 25);
            this.mainTool.Name = "mainTool";
            this.mainTool.Size = new Size(767, 25);
            this.mainTool.TabIndex = 1;
            this.mainTool.Text = "主工具栏";
            // 
            // toolComset
            // 
            this.toolComset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolComset.Image = Resources.Network_Drive;
            this.toolComset.ImageTransparentColor = Color.Magenta;
            this.toolComset.Name = "toolComset";
            this.toolComset.Size = new Size(23, 22);
            this.toolComset.Text = "通信设置";
            this.toolComset.Click += new EventHandler(this.comSet_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolOpenfile
            // 
            this.toolOpenfile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolOpenfile.Image = Resources.Open;
            this.toolOpenfile.ImageTransparentColor = Color.Magenta;
            this.toolOpenfile.Name = "toolOpenfile";
            this.toolOpenfile.Size = new Size(23, 22);
            this.toolOpenfile.Text = "打开参数";
            this.toolOpenfile.Click += new EventHandler(this.openParamFile_Click);
            // 
            // toolEditparam
            // 
            this.toolEditparam.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolEditparam.Image = Resources.ARROW;
            this.toolEditparam.ImageTransparentColor = Color.Magenta;
            this.toolEditparam.Name = "toolEditparam";
            this.toolEditparam.Size = new Size(23, 22);
            this.toolEditparam.Text = "编辑参数";
            this.toolEditparam.Click += new EventHandler(this.editParam_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // Debug
            // 
            this.Debug.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Debug.Image = ((Image)(resources.GetObject("Debug.Image")));
            this.Debug.ImageTransparentColor = Color.Magenta;
            this.Debug.Name = "Debug";
            this.Debug.Size = new Size(23, 22);
            this.Debug.Text = "toolStripButton1";
            this.Debug.ToolTipText = "点动调试";
            this.Debug.Click += new EventHandler(this.Debug_Click);
            // 
            // ReadWriteSingle
            // 
            this.ReadWriteSingle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ReadWriteSingle.Image = ((Image)(resources.GetObject("ReadWriteSingle.Image")));
            this.ReadWriteSingle.ImageTransparentColor = Color.Magenta;
            this.ReadWriteSingle.Name = "ReadWriteSingle";
            this.ReadWriteSingle.Size = new Size(23, 22);
            this.ReadWriteSingle.Text = "ReadWriteSingle";
            this.ReadWriteSingle.ToolTipText = "读写单个寄存器";
            this.ReadWriteSingle.Click += new EventHandler(this.ReadWriteSingle_Click);
            // 
            // openParamDialog
            // 
            this.openParamDialog.FileName = "openfile";
            // 
            // mainStatus
            // 
            this.mainStatus.Items.AddRange(new ToolStripItem[] {
            this.mainStatuslab1,
            this.mainStatuslab2});
            this.mainStatus.Location = new Point(0, 540);
            this.mainStatus.Name = "mainStatus";
            this.mainStatus.Size = new Size(767, 22);
            this.mainStatus.TabIndex = 3;
            this.mainStatus.Text = "主状态栏";
            // 
            // mainStatuslab1
            // 
            this.mainStatuslab1.Name = "mainStatuslab1";
            this.mainStatuslab1.Size = new Size(32, 17);
            this.mainStatuslab1.Text = "就绪";
            // 
            // mainStatuslab2
            // 
            this.mainStatuslab2.Margin = new Padding(10, 3, 0, 2);
            this.mainStatuslab2.Name = "mainStatuslab2";
            this.mainStatuslab2.Size = new Size(80, 17);
            this.mainStatuslab2.Text = "驱动器未连接";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(767, 562);
            this.Controls.Add(this.mainStatus);
            this.Controls.Add(this.mainTool);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "闭环驱动器调试软件v1.0.04";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new EventHandler(this.MainWindow_Load);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.mainTool.ResumeLayout(false);
            this.mainTool.PerformLayout();
            this.mainStatus.ResumeLayout(false);
            this.mainStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
