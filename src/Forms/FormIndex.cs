using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

using ALNOVIK.AppCommons;
using ALNOVIK.AppCommons.Common;
using ALNOVIK.WinUI.Forms;
using RaldeRa.Forms.Index;

using RaldeRa.Forms.User;
using RaldeRa.AppCode.SysParam;

using Com_App.Tel.Forms.JXCSystem;
using Com_App.Tel.AppCode.JXCSystem;
using Com_App.Tel.AppCode.Tel;

using LookupText;
using ImageAssets;

namespace RaldeRa.Forms
{
    public class FormIndex : Form
    {
        #region 控件
        private ToolStripStatusLabel statusCopyright;
        private ToolStripStatusLabel statusUser;
        private CSharpWin.TabControlEx tabModules;
        private Label lblDate;
        private Panel panelLogo;
        private Panel panelTop;
        private NotifyIcon notifyIcon;
        private System.Windows.Forms.Timer timerStartup;
        private Panel panelMain;
        private TabPage tabPage6;
        private TabPage tabPage5;
        private TabPage tabPage4;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private Panel panelNav;
        private ToolStripStatusLabel statusSupport;
        private ToolStripStatusLabel statusTel;
        private ToolStripStatusLabel statusIcon;
        private StatusStrip statusStrip;
        private BindingNavigator navigatorBar;
        private ToolStripButton navButton1;
        private ToolStripButton navButton2;
        private ToolStripButton navButton3;
        private ToolStripButton navButton4;
        private ToolStripButton navButton5;
        private ToolStripButton navButton6;
        private ToolStripButton navButton7;
        private ToolStripButton navButton8;
        private ToolStripButton navButton9;
        private ToolStripButton navButton10;
        private ToolStripButton navButton11;
        private System.Windows.Forms.Timer timerAuth;
        private CSharpWin.TabControlEx tabHome;
        private TabPage tabPageHome;
        private Panel panelTel;
        private ComboBox comboChannel;
        private Label lblTelInfo;
        private Label lblTelStatus;
        private Label lblStatusCaption;
        private Button btnTel;
        private Label lblTelMessage;
        private Label lblLineCaption;
        private CheckBox checkRecordTalk;
        private CheckBox checkRecordBoth;
        private ComboBox comboRecordFormat;
        private CheckBox checkDialing;
        private ComboBox comboParamB;
        private ComboBox comboParamA;
        private Label lblChannel;
        private Label lblOption;
        private System.Windows.Forms.Timer timerTelInit;
        private ToolStripStatusLabel statusSite;
        private ToolStripStatusLabel statusDoc1;
        private ToolStripStatusLabel statusDoc2;
        private ToolStrip toolMain;
        private ToolStripButton btnHome;
        private ToolStripButton btnWeb;
        private ToolStripDropDownButton btnSettings;
        private ToolStripMenuItem menuBase;
        private ToolStripMenuItem menuCustomerParam;
        private ToolStripMenuItem menuAddPart;
        private ToolStripMenuItem menuColumn;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem menuMyAccount;
        private ToolStripMenuItem menuRole;
        private ToolStripMenuItem menuGroup;
        private ToolStripMenuItem menuUser;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem menuPrintTemplate;
        private ToolStripMenuItem menuSmsSet;
        private ToolStripMenuItem menuEmail;
        private ToolStripMenuItem menuAbout;
        private ToolStripStatusLabel statusWeb;
        private ToolTip toolTip;
        private WebBrowser webAuth;
        private ToolStripMenuItem menuSal;
        #endregion

        private IContainer components = null;
        private ToolStripButton currentButton = null;
        private Thread loginCheckThread = null;
        /// <summary>
        /// True after load when the alarm setting matches. It is cleared after the first home page
        /// shows it.
        /// </summary>
        private bool isAlarm = false;
        /// <summary>
        /// Set when the user declines to close. timerStartup then hides the window to the tray.
        /// </summary>
        private bool isMinimizeToTray = false;
        /// <summary>
        /// The per-line call state is filled by InitLineEntities and searched by LineId for each
        /// device event.
        /// </summary>
        private List<DTRecordEntity> lineList = new List<DTRecordEntity>();
        /// <summary>
        /// Sized for 128 channels and indexed directly by LineId in Beginrecord and Endrecord.
        /// </summary>
        private tag_pstn_Data[] channelData = new tag_pstn_Data[128];
        /// <summary>
        /// Static, so the lookup table in OpenTab is built once per process.
        /// </summary>
        private static Dictionary<string, int> tabCodeIndex;

        public FormIndex()
        {
            InitializeComponent();
            // Load enables this timer later. Starting it here would fire before the form's data is
            // ready.
            timerStartup.Enabled = false;
            timerStartup.Interval = 100;
            panelNav.Size = new Size(862, 28);
            panelTop.Height = 108;
            Size = new Size(950, 662);
            WindowState = FormWindowState.Normal;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the timers, the tray icon and the other components created with the
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormIndex));
            this.statusStrip = new StatusStrip();
            this.statusIcon = new ToolStripStatusLabel();
            this.statusUser = new ToolStripStatusLabel();
            this.statusTel = new ToolStripStatusLabel();
            this.statusCopyright = new ToolStripStatusLabel();
            this.statusSite = new ToolStripStatusLabel();
            this.statusWeb = new ToolStripStatusLabel();
            this.statusSupport = new ToolStripStatusLabel();
            this.statusDoc1 = new ToolStripStatusLabel();
            this.statusDoc2 = new ToolStripStatusLabel();
            this.timerStartup = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new NotifyIcon(this.components);
            this.panelTop = new Panel();
            this.panelNav = new Panel();
            this.panelTel = new Panel();
            this.comboChannel = new ComboBox();
            this.lblTelInfo = new Label();
            this.lblTelStatus = new Label();
            this.lblStatusCaption = new Label();
            this.btnTel = new Button();
            this.lblTelMessage = new Label();
            this.lblLineCaption = new Label();
            this.checkRecordTalk = new CheckBox();
            this.checkRecordBoth = new CheckBox();
            this.comboRecordFormat = new ComboBox();
            this.checkDialing = new CheckBox();
            this.comboParamB = new ComboBox();
            this.comboParamA = new ComboBox();
            this.lblChannel = new Label();
            this.lblOption = new Label();
            this.tabHome = new CSharpWin.TabControlEx();
            this.tabPageHome = new TabPage();
            this.navigatorBar = new BindingNavigator(this.components);
            this.navButton1 = new ToolStripButton();
            this.navButton2 = new ToolStripButton();
            this.navButton3 = new ToolStripButton();
            this.navButton4 = new ToolStripButton();
            this.navButton5 = new ToolStripButton();
            this.navButton6 = new ToolStripButton();
            this.navButton7 = new ToolStripButton();
            this.navButton8 = new ToolStripButton();
            this.navButton9 = new ToolStripButton();
            this.navButton10 = new ToolStripButton();
            this.navButton11 = new ToolStripButton();
            this.tabModules = new CSharpWin.TabControlEx();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabPage5 = new TabPage();
            this.tabPage6 = new TabPage();
            this.toolMain = new ToolStrip();
            this.btnHome = new ToolStripButton();
            this.btnWeb = new ToolStripButton();
            this.btnSettings = new ToolStripDropDownButton();
            this.menuBase = new ToolStripMenuItem();
            this.menuCustomerParam = new ToolStripMenuItem();
            this.menuSal = new ToolStripMenuItem();
            this.menuAddPart = new ToolStripMenuItem();
            this.menuColumn = new ToolStripMenuItem();
            this.separator1 = new ToolStripSeparator();
            this.menuMyAccount = new ToolStripMenuItem();
            this.menuRole = new ToolStripMenuItem();
            this.menuGroup = new ToolStripMenuItem();
            this.menuUser = new ToolStripMenuItem();
            this.separator2 = new ToolStripSeparator();
            this.menuPrintTemplate = new ToolStripMenuItem();
            this.menuSmsSet = new ToolStripMenuItem();
            this.menuEmail = new ToolStripMenuItem();
            this.menuAbout = new ToolStripMenuItem();
            this.panelLogo = new Panel();
            this.webAuth = new WebBrowser();
            this.lblDate = new Label();
            this.panelMain = new Panel();
            this.timerAuth = new System.Windows.Forms.Timer(this.components);
            this.timerTelInit = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new ToolTip(this.components);
            this.statusStrip.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelNav.SuspendLayout();
            this.panelTel.SuspendLayout();
            this.tabHome.SuspendLayout();
            ((ISupportInitialize)this.navigatorBar).BeginInit();
            this.navigatorBar.SuspendLayout();
            this.tabModules.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.panelLogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = Color.FromArgb(202, 221, 244);
            this.statusStrip.ImageScalingSize = new Size(24, 24);
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusIcon,
                this.statusUser,
                this.statusTel,
                this.statusCopyright,
                this.statusSite,
                this.statusWeb,
                this.statusSupport,
                this.statusDoc1,
                this.statusDoc2});
            this.statusStrip.Location = new Point(0, 551);
            this.statusStrip.Name = StringLookup.JuxGFhoTj(12970);
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new Size(1284, 29);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = StringLookup.JuxGFhoTj(12998);
            // 
            // statusIcon
            // 
            this.statusIcon.Name = StringLookup.JuxGFhoTj(13026);
            this.statusIcon.Size = new Size(23, 24);
            this.statusIcon.Text = StringLookup.JuxGFhoTj(13072);
            // 
            // statusUser
            // 
            this.statusUser.Name = StringLookup.JuxGFhoTj(13082);
            this.statusUser.Size = new Size(0, 24);
            // 
            // statusTel
            // 
            this.statusTel.Name = StringLookup.JuxGFhoTj(13100);
            this.statusTel.Size = new Size(976, 24);
            this.statusTel.Spring = true;
            // 
            // statusCopyright
            // 
            this.statusCopyright.BackColor = Color.FromArgb(202, 221, 244);
            this.statusCopyright.ForeColor = Color.Black;
            this.statusCopyright.LinkBehavior = LinkBehavior.HoverUnderline;
            this.statusCopyright.LinkColor = Color.FromArgb(0, 0, 255);
            this.statusCopyright.Name = StringLookup.JuxGFhoTj(13122);
            this.statusCopyright.Size = new Size(71, 24);
            this.statusCopyright.Text = StringLookup.JuxGFhoTj(13148);
            this.statusCopyright.ToolTipText = StringLookup.JuxGFhoTj(13170);
            this.statusCopyright.MouseEnter += new EventHandler(this.StatusLink_MouseEnter);
            this.statusCopyright.MouseLeave += new EventHandler(this.StatusLink_MouseLeave);
            this.statusCopyright.Click += new EventHandler(this.statusCopyright_Click);
            // 
            // statusSite
            // 
            this.statusSite.BackColor = Color.FromArgb(202, 221, 244);
            this.statusSite.ForeColor = Color.Black;
            this.statusSite.LinkBehavior = LinkBehavior.HoverUnderline;
            this.statusSite.LinkColor = Color.FromArgb(0, 0, 255);
            this.statusSite.Name = StringLookup.JuxGFhoTj(13200);
            this.statusSite.Size = new Size(77, 24);
            this.statusSite.Text = StringLookup.JuxGFhoTj(13246);
            this.statusSite.ToolTipText = StringLookup.JuxGFhoTj(13262);
            this.statusSite.MouseEnter += new EventHandler(this.StatusLink_MouseEnter);
            this.statusSite.MouseLeave += new EventHandler(this.StatusLink_MouseLeave);
            this.statusSite.Click += new EventHandler(this.statusSite_Click);
            // 
            // statusWeb
            // 
            this.statusWeb.BackColor = Color.FromArgb(202, 221, 244);
            this.statusWeb.ForeColor = Color.Black;
            this.statusWeb.Image = RaldeRa.Properties.Resources.CpvgokImX();
            this.statusWeb.ImageScaling = ToolStripItemImageScaling.None;
            this.statusWeb.LinkColor = Color.Blue;
            this.statusWeb.Name = StringLookup.JuxGFhoTj(13324);
            this.statusWeb.Size = new Size(69, 24);
            this.statusWeb.Text = StringLookup.JuxGFhoTj(13370);
            this.statusWeb.ToolTipText = StringLookup.JuxGFhoTj(13382);
            this.statusWeb.MouseEnter += new EventHandler(this.StatusLink_MouseEnter);
            this.statusWeb.MouseLeave += new EventHandler(this.StatusLink_MouseLeave);
            this.statusWeb.Click += new EventHandler(this.statusWeb_Click);
            // 
            // statusSupport
            // 
            this.statusSupport.BackColor = Color.FromArgb(202, 221, 244);
            this.statusSupport.ForeColor = Color.Black;
            this.statusSupport.Image = RaldeRa.Properties.Resources.lHMRoXaADE();
            this.statusSupport.LinkColor = Color.Blue;
            this.statusSupport.Name = StringLookup.JuxGFhoTj(13440);
            this.statusSupport.Size = new Size(53, 24);
            this.statusSupport.Text = StringLookup.JuxGFhoTj(13486);
            this.statusSupport.ToolTipText = StringLookup.JuxGFhoTj(13494);
            this.statusSupport.MouseEnter += new EventHandler(this.StatusLink_MouseEnter);
            this.statusSupport.MouseLeave += new EventHandler(this.StatusLink_MouseLeave);
            this.statusSupport.Click += new EventHandler(this.statusSupport_Click);
            // 
            // statusDoc1
            // 
            this.statusDoc1.BackColor = Color.FromArgb(202, 221, 244);
            this.statusDoc1.ForeColor = Color.Black;
            this.statusDoc1.Image = (Image)resources.GetObject(StringLookup.JuxGFhoTj(13544));
            this.statusDoc1.ImageScaling = ToolStripItemImageScaling.None;
            this.statusDoc1.LinkColor = Color.Blue;
            this.statusDoc1.Name = StringLookup.JuxGFhoTj(13602);
            this.statusDoc1.Size = new Size(69, 24);
            this.statusDoc1.Text = StringLookup.JuxGFhoTj(13648);
            this.statusDoc1.ToolTipText = StringLookup.JuxGFhoTj(13660);
            this.statusDoc1.Visible = false;
            this.statusDoc1.MouseEnter += new EventHandler(this.StatusLink_MouseEnter);
            this.statusDoc1.MouseLeave += new EventHandler(this.StatusLink_MouseLeave);
            this.statusDoc1.Click += new EventHandler(this.statusDoc1_Click);
            // 
            // statusDoc2
            // 
            this.statusDoc2.BackColor = Color.FromArgb(202, 221, 244);
            this.statusDoc2.ForeColor = Color.Black;
            this.statusDoc2.Image = (Image)resources.GetObject(StringLookup.JuxGFhoTj(13676));
            this.statusDoc2.ImageScaling = ToolStripItemImageScaling.None;
            this.statusDoc2.LinkColor = Color.Blue;
            this.statusDoc2.Name = StringLookup.JuxGFhoTj(13734);
            this.statusDoc2.Size = new Size(69, 24);
            this.statusDoc2.Text = StringLookup.JuxGFhoTj(13780);
            this.statusDoc2.ToolTipText = StringLookup.JuxGFhoTj(13792);
            this.statusDoc2.Visible = false;
            this.statusDoc2.MouseEnter += new EventHandler(this.StatusLink_MouseEnter);
            this.statusDoc2.MouseLeave += new EventHandler(this.StatusLink_MouseLeave);
            this.statusDoc2.Click += new EventHandler(this.statusDoc2_Click);
            // 
            // timerStartup
            // 
            this.timerStartup.Tick += new EventHandler(this.timerStartup_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.JuxGFhoTj(13810));
            this.notifyIcon.MouseDoubleClick += new MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.Transparent;
            this.panelTop.Controls.Add(this.panelNav);
            this.panelTop.Controls.Add(this.toolMain);
            this.panelTop.Controls.Add(this.panelLogo);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = StringLookup.JuxGFhoTj(13846);
            this.panelTop.Size = new Size(1284, 315);
            this.panelTop.TabIndex = 11;
            // 
            // panelNav
            // 
            this.panelNav.BackColor = Color.Azure;
            this.panelNav.Controls.Add(this.panelTel);
            this.panelNav.Controls.Add(this.tabHome);
            this.panelNav.Controls.Add(this.navigatorBar);
            this.panelNav.Controls.Add(this.tabModules);
            this.panelNav.Dock = DockStyle.Top;
            this.panelNav.Location = new Point(212, 79);
            this.panelNav.Name = StringLookup.JuxGFhoTj(13868);
            this.panelNav.Size = new Size(1072, 236);
            this.panelNav.TabIndex = 14;
            // 
            // panelTel
            // 
            this.panelTel.BackColor = Color.LightSkyBlue;
            this.panelTel.Controls.Add(this.comboChannel);
            this.panelTel.Controls.Add(this.lblTelInfo);
            this.panelTel.Controls.Add(this.lblTelStatus);
            this.panelTel.Controls.Add(this.lblStatusCaption);
            this.panelTel.Controls.Add(this.btnTel);
            this.panelTel.Controls.Add(this.lblTelMessage);
            this.panelTel.Controls.Add(this.lblLineCaption);
            this.panelTel.Controls.Add(this.checkRecordTalk);
            this.panelTel.Controls.Add(this.checkRecordBoth);
            this.panelTel.Controls.Add(this.comboRecordFormat);
            this.panelTel.Controls.Add(this.checkDialing);
            this.panelTel.Controls.Add(this.comboParamB);
            this.panelTel.Controls.Add(this.comboParamA);
            this.panelTel.Controls.Add(this.lblChannel);
            this.panelTel.Controls.Add(this.lblOption);
            this.panelTel.Dock = DockStyle.Top;
            this.panelTel.Location = new Point(0, 55);
            this.panelTel.Name = StringLookup.JuxGFhoTj(13890);
            this.panelTel.Size = new Size(1072, 25);
            this.panelTel.TabIndex = 40;
            this.panelTel.Visible = false;
            // 
            // comboChannel
            // 
            this.comboChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboChannel.FormattingEnabled = true;
            this.comboChannel.Location = new Point(793, 5);
            this.comboChannel.Name = StringLookup.JuxGFhoTj(13908);
            this.comboChannel.Size = new Size(40, 20);
            this.comboChannel.TabIndex = 47;
            this.comboChannel.Visible = false;
            // 
            // lblTelInfo
            // 
            this.lblTelInfo.BackColor = Color.Transparent;
            this.lblTelInfo.Font = new Font(StringLookup.JuxGFhoTj(13932), 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblTelInfo.ForeColor = SystemColors.MenuText;
            this.lblTelInfo.Location = new Point(60, 1);
            this.lblTelInfo.Name = StringLookup.JuxGFhoTj(13940);
            this.lblTelInfo.Size = new Size(139, 23);
            this.lblTelInfo.TabIndex = 56;
            this.lblTelInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTelStatus
            // 
            this.lblTelStatus.BackColor = Color.Transparent;
            this.lblTelStatus.Font = new Font(StringLookup.JuxGFhoTj(13966), 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblTelStatus.ForeColor = SystemColors.MenuText;
            this.lblTelStatus.Location = new Point(238, 3);
            this.lblTelStatus.Name = StringLookup.JuxGFhoTj(13974);
            this.lblTelStatus.Size = new Size(392, 21);
            this.lblTelStatus.TabIndex = 45;
            this.lblTelStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStatusCaption
            // 
            this.lblStatusCaption.BackColor = Color.Transparent;
            this.lblStatusCaption.ForeColor = SystemColors.MenuText;
            this.lblStatusCaption.Location = new Point(199, 3);
            this.lblStatusCaption.Name = StringLookup.JuxGFhoTj(13996);
            this.lblStatusCaption.Size = new Size(71, 23);
            this.lblStatusCaption.TabIndex = 44;
            this.lblStatusCaption.Text = StringLookup.JuxGFhoTj(14012);
            this.lblStatusCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnTel
            // 
            this.btnTel.Location = new Point(367, 41);
            this.btnTel.Name = StringLookup.JuxGFhoTj(14022);
            this.btnTel.Size = new Size(33, 23);
            this.btnTel.TabIndex = 59;
            this.btnTel.Text = StringLookup.JuxGFhoTj(14040);
            this.btnTel.UseVisualStyleBackColor = true;
            // 
            // lblTelMessage
            // 
            this.lblTelMessage.AutoSize = true;
            this.lblTelMessage.Location = new Point(656, 9);
            this.lblTelMessage.Name = StringLookup.JuxGFhoTj(14048);
            this.lblTelMessage.Size = new Size(0, 12);
            this.lblTelMessage.TabIndex = 58;
            // 
            // lblLineCaption
            // 
            this.lblLineCaption.BackColor = Color.Transparent;
            this.lblLineCaption.ForeColor = SystemColors.MenuText;
            this.lblLineCaption.Location = new Point(20, 3);
            this.lblLineCaption.Name = StringLookup.JuxGFhoTj(14064);
            this.lblLineCaption.Size = new Size(43, 23);
            this.lblLineCaption.TabIndex = 57;
            this.lblLineCaption.Text = StringLookup.JuxGFhoTj(14080);
            this.lblLineCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkRecordTalk
            // 
            this.checkRecordTalk.AutoSize = true;
            this.checkRecordTalk.Location = new Point(547, 47);
            this.checkRecordTalk.Name = StringLookup.JuxGFhoTj(14090);
            this.checkRecordTalk.Size = new Size(15, 14);
            this.checkRecordTalk.TabIndex = 54;
            this.checkRecordTalk.UseVisualStyleBackColor = true;
            this.checkRecordTalk.Visible = false;
            // 
            // checkRecordBoth
            // 
            this.checkRecordBoth.AutoSize = true;
            this.checkRecordBoth.Location = new Point(526, 46);
            this.checkRecordBoth.Name = StringLookup.JuxGFhoTj(14112);
            this.checkRecordBoth.Size = new Size(15, 14);
            this.checkRecordBoth.TabIndex = 53;
            this.checkRecordBoth.UseVisualStyleBackColor = true;
            this.checkRecordBoth.Visible = false;
            // 
            // comboRecordFormat
            // 
            this.comboRecordFormat.FormattingEnabled = true;
            this.comboRecordFormat.Location = new Point(510, 42);
            this.comboRecordFormat.Name = StringLookup.JuxGFhoTj(14136);
            this.comboRecordFormat.Size = new Size(10, 20);
            this.comboRecordFormat.TabIndex = 52;
            this.comboRecordFormat.Visible = false;
            // 
            // checkDialing
            // 
            this.checkDialing.AutoSize = true;
            this.checkDialing.Location = new Point(489, 46);
            this.checkDialing.Name = StringLookup.JuxGFhoTj(14158);
            this.checkDialing.Size = new Size(15, 14);
            this.checkDialing.TabIndex = 51;
            this.checkDialing.UseVisualStyleBackColor = true;
            this.checkDialing.Visible = false;
            // 
            // comboParamB
            // 
            this.comboParamB.FormattingEnabled = true;
            this.comboParamB.Location = new Point(473, 42);
            this.comboParamB.Name = StringLookup.JuxGFhoTj(14174);
            this.comboParamB.Size = new Size(10, 20);
            this.comboParamB.TabIndex = 50;
            this.comboParamB.Visible = false;
            // 
            // comboParamA
            // 
            this.comboParamA.FormattingEnabled = true;
            this.comboParamA.Location = new Point(457, 42);
            this.comboParamA.Name = StringLookup.JuxGFhoTj(14198);
            this.comboParamA.Size = new Size(10, 20);
            this.comboParamA.TabIndex = 49;
            this.comboParamA.Visible = false;
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new Point(754, 10);
            this.lblChannel.Name = StringLookup.JuxGFhoTj(14222);
            this.lblChannel.Size = new Size(41, 12);
            this.lblChannel.TabIndex = 48;
            this.lblChannel.Text = StringLookup.JuxGFhoTj(14238);
            this.lblChannel.Visible = false;
            // 
            // lblOption
            // 
            this.lblOption.BackColor = Color.Transparent;
            this.lblOption.ForeColor = SystemColors.MenuText;
            this.lblOption.Location = new Point(580, 45);
            this.lblOption.Name = StringLookup.JuxGFhoTj(14248);
            this.lblOption.Size = new Size(69, 23);
            this.lblOption.TabIndex = 43;
            this.lblOption.Text = StringLookup.JuxGFhoTj(14268);
            this.lblOption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabHome
            // 
            this.tabHome.ArrowColor = Color.FromArgb(0, 64, 64);
            this.tabHome.BaseColor = Color.LightSkyBlue;
            this.tabHome.BorderColor = Color.Silver;
            this.tabHome.Controls.Add(this.tabPageHome);
            this.tabHome.Dock = DockStyle.Top;
            this.tabHome.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabHome.ItemSize = new Size(120, 25);
            this.tabHome.Location = new Point(0, 25);
            this.tabHome.Margin = new Padding(0);
            this.tabHome.Multiline = true;
            this.tabHome.Name = StringLookup.JuxGFhoTj(14292);
            this.tabHome.Padding = new Point(0, 0);
            this.tabHome.SelectedIndex = 0;
            this.tabHome.ShowToolTips = true;
            this.tabHome.Size = new Size(1072, 30);
            this.tabHome.TabIndex = 19;
            // 
            // tabPageHome
            // 
            this.tabPageHome.Location = new Point(4, 29);
            this.tabPageHome.Name = StringLookup.JuxGFhoTj(14306);
            this.tabPageHome.Size = new Size(1064, 0);
            this.tabPageHome.TabIndex = 8;
            this.tabPageHome.Text = StringLookup.JuxGFhoTj(14328);
            this.tabPageHome.UseVisualStyleBackColor = true;
            // 
            // navigatorBar
            // 
            this.navigatorBar.AddNewItem = null;
            this.navigatorBar.BackgroundImage = ImageResources.NavigatorBackground();
            this.navigatorBar.CountItem = null;
            this.navigatorBar.DeleteItem = null;
            this.navigatorBar.Dock = DockStyle.Bottom;
            this.navigatorBar.Items.AddRange(new ToolStripItem[] {
                this.navButton1,
                this.navButton2,
                this.navButton3,
                this.navButton4,
                this.navButton5,
                this.navButton6,
                this.navButton7,
                this.navButton8,
                this.navButton9,
                this.navButton10,
                this.navButton11});
            this.navigatorBar.Location = new Point(0, 211);
            this.navigatorBar.MoveFirstItem = null;
            this.navigatorBar.MoveLastItem = null;
            this.navigatorBar.MoveNextItem = null;
            this.navigatorBar.MovePreviousItem = null;
            this.navigatorBar.Name = StringLookup.JuxGFhoTj(14364);
            this.navigatorBar.PositionItem = null;
            this.navigatorBar.Size = new Size(1072, 25);
            this.navigatorBar.TabIndex = 18;
            this.navigatorBar.Text = StringLookup.JuxGFhoTj(14388);
            // 
            // navButton1
            // 
            this.navButton1.ForeColor = Color.DarkSlateGray;
            this.navButton1.Image = RaldeRa.Properties.Resources.CpvgokImX();
            this.navButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton1.ImageTransparentColor = Color.Magenta;
            this.navButton1.Name = StringLookup.JuxGFhoTj(14426);
            this.navButton1.Size = new Size(73, 22);
            this.navButton1.Text = StringLookup.JuxGFhoTj(14454);
            // 
            // navButton2
            // 
            this.navButton2.ForeColor = Color.DarkSlateGray;
            this.navButton2.Image = RaldeRa.Properties.Resources.bx5r865EM();
            this.navButton2.ImageTransparentColor = Color.Magenta;
            this.navButton2.Name = StringLookup.JuxGFhoTj(14466);
            this.navButton2.Size = new Size(73, 22);
            this.navButton2.Text = StringLookup.JuxGFhoTj(14494);
            // 
            // navButton3
            // 
            this.navButton3.ForeColor = Color.DarkSlateGray;
            this.navButton3.Image = RaldeRa.Properties.Resources.Bx7aFUtIO();
            this.navButton3.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton3.ImageTransparentColor = Color.Magenta;
            this.navButton3.Name = StringLookup.JuxGFhoTj(14506);
            this.navButton3.Size = new Size(73, 22);
            this.navButton3.Text = StringLookup.JuxGFhoTj(14534);
            // 
            // navButton4
            // 
            this.navButton4.ForeColor = Color.DarkSlateGray;
            this.navButton4.Image = RaldeRa.Properties.Resources.UBP5jrWnr();
            this.navButton4.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton4.ImageTransparentColor = Color.Magenta;
            this.navButton4.Name = StringLookup.JuxGFhoTj(14546);
            this.navButton4.Size = new Size(85, 22);
            this.navButton4.Text = StringLookup.JuxGFhoTj(14572);
            // 
            // navButton5
            // 
            this.navButton5.ForeColor = Color.DarkSlateGray;
            this.navButton5.Image = RaldeRa.Properties.Resources.SHEpTMli7();
            this.navButton5.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton5.ImageTransparentColor = Color.Magenta;
            this.navButton5.Name = StringLookup.JuxGFhoTj(14586);
            this.navButton5.Size = new Size(73, 22);
            this.navButton5.Text = StringLookup.JuxGFhoTj(14614);
            // 
            // navButton6
            // 
            this.navButton6.ForeColor = Color.DarkSlateGray;
            this.navButton6.Image = RaldeRa.Properties.Resources.cooYFTUMB();
            this.navButton6.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton6.ImageTransparentColor = Color.Magenta;
            this.navButton6.Name = StringLookup.JuxGFhoTj(14626);
            this.navButton6.Size = new Size(73, 22);
            this.navButton6.Text = StringLookup.JuxGFhoTj(14654);
            // 
            // navButton7
            // 
            this.navButton7.ForeColor = Color.DarkSlateGray;
            this.navButton7.Image = RaldeRa.Properties.Resources.FcpqooFaF();
            this.navButton7.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton7.ImageTransparentColor = Color.Magenta;
            this.navButton7.Name = StringLookup.JuxGFhoTj(14666);
            this.navButton7.Size = new Size(85, 22);
            this.navButton7.Text = StringLookup.JuxGFhoTj(14694);
            // 
            // navButton8
            // 
            this.navButton8.ForeColor = Color.DarkSlateGray;
            this.navButton8.Image = RaldeRa.Properties.Resources.ymC0TOjM3();
            this.navButton8.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton8.ImageTransparentColor = Color.Magenta;
            this.navButton8.Name = StringLookup.JuxGFhoTj(14708);
            this.navButton8.Size = new Size(85, 22);
            this.navButton8.Text = StringLookup.JuxGFhoTj(14736);
            // 
            // navButton9
            // 
            this.navButton9.ForeColor = Color.DarkSlateGray;
            this.navButton9.Image = RaldeRa.Properties.Resources.aj();
            this.navButton9.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton9.ImageTransparentColor = Color.Magenta;
            this.navButton9.Name = StringLookup.JuxGFhoTj(14750);
            this.navButton9.Size = new Size(73, 22);
            this.navButton9.Text = StringLookup.JuxGFhoTj(14778);
            // 
            // navButton10
            // 
            this.navButton10.ForeColor = Color.DarkSlateGray;
            this.navButton10.Image = RaldeRa.Properties.Resources.uIy72W0u2();
            this.navButton10.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton10.ImageTransparentColor = Color.Magenta;
            this.navButton10.Name = StringLookup.JuxGFhoTj(14790);
            this.navButton10.Size = new Size(73, 22);
            this.navButton10.Text = StringLookup.JuxGFhoTj(14818);
            // 
            // navButton11
            // 
            this.navButton11.ForeColor = Color.DarkSlateGray;
            this.navButton11.Image = RaldeRa.Properties.Resources.O7Ki24mR2();
            this.navButton11.ImageScaling = ToolStripItemImageScaling.None;
            this.navButton11.ImageTransparentColor = Color.Magenta;
            this.navButton11.Name = StringLookup.JuxGFhoTj(14830);
            this.navButton11.Size = new Size(73, 22);
            this.navButton11.Text = StringLookup.JuxGFhoTj(14858);
            // 
            // tabModules
            // 
            this.tabModules.ArrowColor = Color.FromArgb(64, 64, 0);
            this.tabModules.BaseColor = Color.LightSkyBlue;
            this.tabModules.BorderColor = Color.Silver;
            this.tabModules.Controls.Add(this.tabPage1);
            this.tabModules.Controls.Add(this.tabPage2);
            this.tabModules.Controls.Add(this.tabPage3);
            this.tabModules.Controls.Add(this.tabPage4);
            this.tabModules.Controls.Add(this.tabPage5);
            this.tabModules.Controls.Add(this.tabPage6);
            this.tabModules.Dock = DockStyle.Top;
            this.tabModules.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabModules.ItemSize = new Size(90, 25);
            this.tabModules.Location = new Point(0, 0);
            this.tabModules.Margin = new Padding(0);
            this.tabModules.Multiline = true;
            this.tabModules.Name = StringLookup.JuxGFhoTj(14870);
            this.tabModules.Padding = new Point(0, 0);
            this.tabModules.SelectedIndex = 0;
            this.tabModules.ShowToolTips = true;
            this.tabModules.Size = new Size(1072, 25);
            this.tabModules.SizeMode = TabSizeMode.Fixed;
            this.tabModules.TabIndex = 4;
            this.tabModules.Visible = false;
            this.tabModules.SelectedIndexChanged += new EventHandler(this.tabModules_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.FromArgb(234, 247, 254);
            this.tabPage1.ForeColor = Color.Black;
            this.tabPage1.Location = new Point(4, 29);
            this.tabPage1.Name = StringLookup.JuxGFhoTj(14884);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1064, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringLookup.JuxGFhoTj(14904);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new Point(4, 29);
            this.tabPage2.Name = StringLookup.JuxGFhoTj(14916);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(1064, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StringLookup.JuxGFhoTj(14936);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new Point(4, 29);
            this.tabPage3.Name = StringLookup.JuxGFhoTj(14948);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(1064, 0);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = StringLookup.JuxGFhoTj(14968);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new Point(4, 29);
            this.tabPage4.Name = StringLookup.JuxGFhoTj(14980);
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(1064, 0);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = StringLookup.JuxGFhoTj(15000);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new Point(4, 29);
            this.tabPage5.Name = StringLookup.JuxGFhoTj(15012);
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(1064, 0);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = StringLookup.JuxGFhoTj(15032);
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new Point(4, 29);
            this.tabPage6.Name = StringLookup.JuxGFhoTj(15044);
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(1064, 0);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = StringLookup.JuxGFhoTj(15064);
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // toolMain
            // 
            this.toolMain.BackColor = Color.Transparent;
            this.toolMain.BackgroundImage = ImageResources.ToolbarBackground();
            this.toolMain.GripStyle = ToolStripGripStyle.Hidden;
            this.toolMain.ImageScalingSize = new Size(54, 54);
            this.toolMain.Items.AddRange(new ToolStripItem[] {
                this.btnHome,
                this.btnSettings,
                this.btnWeb});
            this.toolMain.Location = new Point(212, 0);
            this.toolMain.Name = StringLookup.JuxGFhoTj(15076);
            this.toolMain.RenderMode = ToolStripRenderMode.Professional;
            this.toolMain.Size = new Size(1072, 79);
            this.toolMain.TabIndex = 13;
            this.toolMain.Text = StringLookup.JuxGFhoTj(15100);
            // 
            // btnHome
            // 
            this.btnHome.ForeColor = Color.Black;
            this.btnHome.Image = (Image)resources.GetObject(StringLookup.JuxGFhoTj(15124));
            this.btnHome.ImageTransparentColor = Color.Magenta;
            this.btnHome.Name = StringLookup.JuxGFhoTj(15160);
            this.btnHome.Padding = new Padding(0, 3, 0, 3);
            this.btnHome.Size = new Size(58, 76);
            this.btnHome.Text = StringLookup.JuxGFhoTj(15184);
            this.btnHome.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            // 
            // btnWeb
            // 
            this.btnWeb.ForeColor = Color.Black;
            this.btnWeb.Image = (Image)resources.GetObject(StringLookup.JuxGFhoTj(15194));
            this.btnWeb.ImageTransparentColor = Color.Magenta;
            this.btnWeb.Name = StringLookup.JuxGFhoTj(15232);
            this.btnWeb.Padding = new Padding(0, 3, 0, 3);
            this.btnWeb.Size = new Size(58, 76);
            this.btnWeb.Text = StringLookup.JuxGFhoTj(15258);
            this.btnWeb.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnWeb.Visible = false;
            this.btnWeb.Click += new EventHandler(this.btnWeb_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuBase,
                this.menuCustomerParam,
                this.menuSal,
                this.menuAddPart,
                this.menuColumn,
                this.separator1,
                this.menuMyAccount,
                this.menuRole,
                this.menuGroup,
                this.menuUser,
                this.separator2,
                this.menuPrintTemplate,
                this.menuSmsSet,
                this.menuEmail,
                this.menuAbout});
            this.btnSettings.ForeColor = Color.Black;
            this.btnSettings.Image = (Image)resources.GetObject(StringLookup.JuxGFhoTj(15270));
            this.btnSettings.ImageTransparentColor = Color.Magenta;
            this.btnSettings.Name = StringLookup.JuxGFhoTj(15306);
            this.btnSettings.Padding = new Padding(0, 3, 0, 3);
            this.btnSettings.Size = new Size(67, 76);
            this.btnSettings.Text = StringLookup.JuxGFhoTj(15330);
            this.btnSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // menuBase
            // 
            this.menuBase.Image = RaldeRa.Properties.Resources.CpvgokImX();
            this.menuBase.ImageScaling = ToolStripItemImageScaling.None;
            this.menuBase.Name = StringLookup.JuxGFhoTj(15342);
            this.menuBase.Size = new Size(152, 22);
            this.menuBase.Text = StringLookup.JuxGFhoTj(15362);
            this.menuBase.Click += new EventHandler(this.menuBase_Click);
            // 
            // menuCustomerParam
            // 
            this.menuCustomerParam.Image = RaldeRa.Properties.Resources.Bx7aFUtIO();
            this.menuCustomerParam.ImageScaling = ToolStripItemImageScaling.None;
            this.menuCustomerParam.Name = StringLookup.JuxGFhoTj(15374);
            this.menuCustomerParam.Size = new Size(152, 22);
            this.menuCustomerParam.Text = StringLookup.JuxGFhoTj(15394);
            this.menuCustomerParam.Click += new EventHandler(this.menuCustomerParam_Click);
            // 
            // menuSal
            // 
            this.menuSal.Image = RaldeRa.Properties.Resources.aj();
            this.menuSal.ImageScaling = ToolStripItemImageScaling.None;
            this.menuSal.Name = StringLookup.JuxGFhoTj(15406);
            this.menuSal.Size = new Size(152, 22);
            this.menuSal.Text = StringLookup.JuxGFhoTj(15422);
            this.menuSal.Click += new EventHandler(this.menuSal_Click);
            // 
            // menuAddPart
            // 
            this.menuAddPart.Image = RaldeRa.Properties.Resources.KBxGBYviV0();
            this.menuAddPart.ImageScaling = ToolStripItemImageScaling.None;
            this.menuAddPart.Name = StringLookup.JuxGFhoTj(15434);
            this.menuAddPart.Size = new Size(152, 22);
            this.menuAddPart.Text = StringLookup.JuxGFhoTj(15454);
            this.menuAddPart.Visible = false;
            this.menuAddPart.Click += new EventHandler(this.menuAddPart_Click);
            // 
            // menuColumn
            // 
            this.menuColumn.Image = RaldeRa.Properties.Resources.UBP5jrWnr();
            this.menuColumn.ImageScaling = ToolStripItemImageScaling.None;
            this.menuColumn.Name = StringLookup.JuxGFhoTj(15466);
            this.menuColumn.Size = new Size(152, 22);
            this.menuColumn.Text = StringLookup.JuxGFhoTj(15486);
            this.menuColumn.Click += new EventHandler(this.menuColumn_Click);
            // 
            // separator1
            // 
            this.separator1.Name = StringLookup.JuxGFhoTj(15500);
            this.separator1.Size = new Size(149, 6);
            // 
            // menuMyAccount
            // 
            this.menuMyAccount.Image = RaldeRa.Properties.Resources.bx5r865EM();
            this.menuMyAccount.ImageScaling = ToolStripItemImageScaling.None;
            this.menuMyAccount.Name = StringLookup.JuxGFhoTj(15542);
            this.menuMyAccount.Size = new Size(152, 22);
            this.menuMyAccount.Text = StringLookup.JuxGFhoTj(15562);
            this.menuMyAccount.Click += new EventHandler(this.menuMyAccount_Click);
            // 
            // menuRole
            // 
            this.menuRole.Image = RaldeRa.Properties.Resources.SHEpTMli7();
            this.menuRole.ImageScaling = ToolStripItemImageScaling.None;
            this.menuRole.Name = StringLookup.JuxGFhoTj(15574);
            this.menuRole.Size = new Size(152, 22);
            this.menuRole.Text = StringLookup.JuxGFhoTj(15594);
            this.menuRole.Click += new EventHandler(this.menuRole_Click);
            // 
            // menuGroup
            // 
            this.menuGroup.Image = RaldeRa.Properties.Resources.cooYFTUMB();
            this.menuGroup.ImageScaling = ToolStripItemImageScaling.None;
            this.menuGroup.Name = StringLookup.JuxGFhoTj(15606);
            this.menuGroup.Size = new Size(152, 22);
            this.menuGroup.Text = StringLookup.JuxGFhoTj(15626);
            this.menuGroup.Click += new EventHandler(this.menuGroup_Click);
            // 
            // menuUser
            // 
            this.menuUser.Image = RaldeRa.Properties.Resources.FcpqooFaF();
            this.menuUser.ImageScaling = ToolStripItemImageScaling.None;
            this.menuUser.Name = StringLookup.JuxGFhoTj(15638);
            this.menuUser.Size = new Size(152, 22);
            this.menuUser.Text = StringLookup.JuxGFhoTj(15658);
            this.menuUser.Click += new EventHandler(this.menuUser_Click);
            // 
            // separator2
            // 
            this.separator2.Name = StringLookup.JuxGFhoTj(15672);
            this.separator2.Size = new Size(149, 6);
            // 
            // menuPrintTemplate
            // 
            this.menuPrintTemplate.Image = RaldeRa.Properties.Resources.aj();
            this.menuPrintTemplate.ImageScaling = ToolStripItemImageScaling.None;
            this.menuPrintTemplate.Name = StringLookup.JuxGFhoTj(15714);
            this.menuPrintTemplate.Size = new Size(152, 22);
            this.menuPrintTemplate.Text = StringLookup.JuxGFhoTj(15734);
            this.menuPrintTemplate.Click += new EventHandler(this.menuPrintTemplate_Click);
            // 
            // menuSmsSet
            // 
            this.menuSmsSet.Image = RaldeRa.Properties.Resources.uIy72W0u2();
            this.menuSmsSet.ImageScaling = ToolStripItemImageScaling.None;
            this.menuSmsSet.Name = StringLookup.JuxGFhoTj(15746);
            this.menuSmsSet.Size = new Size(152, 22);
            this.menuSmsSet.Text = StringLookup.JuxGFhoTj(15766);
            this.menuSmsSet.Click += new EventHandler(this.menuSmsSet_Click);
            // 
            // menuEmail
            // 
            this.menuEmail.Image = RaldeRa.Properties.Resources.O7Ki24mR2();
            this.menuEmail.ImageScaling = ToolStripItemImageScaling.None;
            this.menuEmail.Name = StringLookup.JuxGFhoTj(15778);
            this.menuEmail.Size = new Size(152, 22);
            this.menuEmail.Text = StringLookup.JuxGFhoTj(15798);
            this.menuEmail.Click += new EventHandler(this.menuEmail_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Name = StringLookup.JuxGFhoTj(15810);
            this.menuAbout.Size = new Size(152, 22);
            this.menuAbout.Text = StringLookup.JuxGFhoTj(15830);
            this.menuAbout.Click += new EventHandler(this.menuAbout_Click);
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = Color.FromArgb(234, 247, 254);
            this.panelLogo.BackgroundImage = ImageResources.LogoBackground();
            this.panelLogo.BackgroundImageLayout = ImageLayout.None;
            this.panelLogo.Controls.Add(this.webAuth);
            this.panelLogo.Controls.Add(this.lblDate);
            this.panelLogo.Dock = DockStyle.Left;
            this.panelLogo.Location = new Point(0, 0);
            this.panelLogo.Name = StringLookup.JuxGFhoTj(15842);
            this.panelLogo.Size = new Size(212, 315);
            this.panelLogo.TabIndex = 12;
            // 
            // webAuth
            // 
            this.webAuth.Location = new Point(12, 76);
            this.webAuth.MinimumSize = new Size(20, 20);
            this.webAuth.Name = StringLookup.JuxGFhoTj(15866);
            this.webAuth.ScrollBarsEnabled = false;
            this.webAuth.Size = new Size(20, 28);
            this.webAuth.TabIndex = 42;
            this.webAuth.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = Color.Transparent;
            this.lblDate.ForeColor = Color.Ivory;
            this.lblDate.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDate.Location = new Point(4, 77);
            this.lblDate.Margin = new Padding(0);
            this.lblDate.Name = StringLookup.JuxGFhoTj(15892);
            this.lblDate.Size = new Size(200, 30);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = StringLookup.JuxGFhoTj(15924);
            this.lblDate.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = Color.White;
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 315);
            this.panelMain.Margin = new Padding(0);
            this.panelMain.Name = StringLookup.JuxGFhoTj(15940);
            this.panelMain.Size = new Size(1284, 236);
            this.panelMain.TabIndex = 12;
            // 
            // timerAuth
            // 
            this.timerAuth.Tick += new EventHandler(this.timerAuth_Tick);
            // 
            // timerTelInit
            // 
            this.timerTelInit.Tick += new EventHandler(this.timerTelInit_Tick);
            // 
            // FormIndex
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(202, 221, 244);
            this.ClientSize = new Size(1284, 580);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip);
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.JuxGFhoTj(15968));
            this.Name = StringLookup.JuxGFhoTj(15992);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringLookup.JuxGFhoTj(16014);
            this.Load += new EventHandler(this.FormIndex_Load);
            this.SizeChanged += new EventHandler(this.FormIndex_SizeChanged);
            this.Activated += new EventHandler(this.FormIndex_Activated);
            this.FormClosed += new FormClosedEventHandler(this.FormIndex_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.FormIndex_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelNav.ResumeLayout(false);
            this.panelNav.PerformLayout();
            this.panelTel.ResumeLayout(false);
            this.panelTel.PerformLayout();
            this.tabHome.ResumeLayout(false);
            ((ISupportInitialize)this.navigatorBar).EndInit();
            this.navigatorBar.ResumeLayout(false);
            this.navigatorBar.PerformLayout();
            this.tabModules.ResumeLayout(false);
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.panelLogo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 窗体事件
        private void FormIndex_Load(object sender, EventArgs e)
        {
            btnHome.Image = Image.FromFile(string.Format(StringLookup.JuxGFhoTj(16036), Application.StartupPath));
            btnWeb.Image = Image.FromFile(string.Format(StringLookup.JuxGFhoTj(16068), Application.StartupPath));
            btnSettings.Image = Image.FromFile(string.Format(StringLookup.JuxGFhoTj(16104), Application.StartupPath));
            WNService wnService = new WNService();
            // The group buttons on the main toolbar are built from data. GroupButton_Click opens a
            // group's tabs, and TelButton_Click opens the phone dialog.
            wnService.Bind_WNGroup(toolMain, 1, new EventHandler(GroupButton_Click), new EventHandler(TelButton_Click));
            wnService = null;
            // Menu visibility is decided once at load from the current user's role and rights.
            // Rights changed later take effect only after logging in again.
            menuSal.Visible = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(16140)) && FunctionParam.cusTabShow.Contains(StringLookup.JuxGFhoTj(16146));
            bool canManage = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(16170)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(16176));
            menuGroup.Visible = canManage;
            menuRole.Visible = canManage;
            menuUser.Visible = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(16184)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(16190));
            bool canSetup = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(16198)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(16204));
            menuSmsSet.Visible = canSetup;
            // menuPrintTemplate is included in this chained assignment but is hidden again two
            // lines below. It becomes visible only inside the feature check that follows.
            menuBase.Visible = menuCustomerParam.Visible = menuColumn.Visible = menuPrintTemplate.Visible = canSetup;
            menuAddPart.Visible = false;
            // Print-template and add-part menus stay hidden unless the feature string below is
            // enabled and the user has the matching role or right.
            menuPrintTemplate.Visible = false;
            statusDoc2.Visible = FunctionParam.cusTabShow.Contains(StringLookup.JuxGFhoTj(16212));
            if (FunctionParam.cusTabShow.Contains(StringLookup.JuxGFhoTj(16242)))
            {
                bool canPrint = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(16266)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(16272));
                menuPrintTemplate.Visible = canPrint;
                menuAddPart.Visible = canPrint;
                statusDoc1.Visible = true;
            }
            notifyIcon.Icon = new System.Drawing.Icon(string.Format(StringLookup.JuxGFhoTj(16280), Application.StartupPath));
            Icon = new System.Drawing.Icon(string.Format(StringLookup.JuxGFhoTj(16318), Application.StartupPath));
            // The home control reaches this form through a static field, so it must be set before
            // the first home page is built by the startup timer.
            UCKHIndex.formIndex = this;
            // This replaces the renderer for every ToolStrip in the process that uses the
            // manager's renderer, not only this form's.
            ToolStripManager.Renderer = new BaseFromRender();
            currentButton = btnHome;
            statusCopyright.Text = StringLookup.JuxGFhoTj(16356) + QCommon.GetCopyright() + StringLookup.JuxGFhoTj(16366);
            lblDate.Text = string.Format(StringLookup.JuxGFhoTj(16382), QCommon.GetNowDate(), QCommon.GetWeeks(), QCommon.GetWeekOfNow());
            statusUser.Text = string.Format(StringLookup.JuxGFhoTj(16418), FunctionParam.userEntity.UserGroupText, FunctionParam.userEntity.UserRoleText, FunctionParam.userEntity.Nick);

            Com.KHSYS.AppCode.SysParam.SysParamService paramService = new Com.KHSYS.AppCode.SysParam.SysParamService();
            string version = paramService.GetParamInfo(StringLookup.JuxGFhoTj(16460), StringLookup.JuxGFhoTj(16484));
            this.Text = string.Format(StringLookup.JuxGFhoTj(16570), FunctionParam.SoftName, version);
            string alarm = paramService.GetParamInfo(StringLookup.JuxGFhoTj(16594), StringLookup.JuxGFhoTj(16618));
            if (alarm != null && alarm.Equals(StringLookup.JuxGFhoTj(16702)))
            {
                isAlarm = true;
            }
            string clearNotice = paramService.GetParamInfo(StringLookup.JuxGFhoTj(16708), StringLookup.JuxGFhoTj(16732));
            Com.KHSYS.AppCode.Notice.NoticeService noticeService = new Com.KHSYS.AppCode.Notice.NoticeService();
            if (clearNotice != null && clearNotice.Equals(StringLookup.JuxGFhoTj(16816)))
            {
                noticeService.deleteNotice(StringLookup.JuxGFhoTj(16822));
            }
            Com.KHSYS.AppCode.SysParam.AlarmService alarmService = new Com.KHSYS.AppCode.SysParam.AlarmService();
            alarmService.CreateAlertNotice();
            alarmService.CreateBirthDayNotice();
            alarmService = null;
            string pageSize = paramService.GetParamInfo(StringLookup.JuxGFhoTj(16918), StringLookup.JuxGFhoTj(16934));
            // The page size defaults to 20 and is shared with the business-rule layer. A numeric
            // setting overrides it, but a missing or non-numeric value keeps 20.
            FunctionParam.pageSize = ALNOVIK.TService.AppCode.Rule.BusinessRule.PAGESIZE = 20;
            if (QCommon.IsNumeric(pageSize))
            {
                FunctionParam.pageSize = ALNOVIK.TService.AppCode.Rule.BusinessRule.PAGESIZE = int.Parse(pageSize);
            }
            paramService = null;

            TrecordService trecordService = new TrecordService();
            trecordService.IniDelegete();
            trecordService = null;
            // These delegates let other modules dial, open a customer for editing and show notices
            // through this form. They must be set before those modules are used.
            FunctionParam.callPhone = new FunctionParam.CallPhone(callPhone);
            ALNOVIK.AppDefine.AppCode.DefineService.showCustEdit = new ALNOVIK.AppDefine.AppCode.DefineService.ShowCustEdit(ShowEdit);
            FunctionParam.noticeshow = new FunctionParam.NoticeShow(ShowNotice);
            // Both timers start only after all load work is finished. The startup tick therefore
            // runs after the first layout, and the licence check runs 2 seconds later.
            timerStartup.Enabled = true;
            timerAuth.Enabled = true;
            timerAuth.Interval = 2000;
            Com.App.Sms.AppCode.Sms.SmsServer smsServer = new Com.App.Sms.AppCode.Sms.SmsServer();
            smsServer.ThreadSmsSend();
            smsServer.CreteZdSendsms();
            StartLoginCheck();
            if (FunctionParam.cusTabShow.Contains(StringLookup.JuxGFhoTj(17020)))
            {
                // The device is opened on a 1-second timer instead of during Load. The window
                // appears first, and the SDK gets a window handle that already exists for its
                // event registration.
                Channel_UpdateStatus(-1, StringLookup.JuxGFhoTj(17050));
                timerTelInit.Interval = 1000;
                timerTelInit.Enabled = true;
            }
        }

        private void FormIndex_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, including any other open forms.
            Application.Exit();
        }

        private void FormIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing asks for confirmation only while isClose is unset. When the login check has
            // forced an exit, the window closes without asking.
            if (!ALNOVIK.TService.AppCode.Common.Authorizate.isClose)
            {
                if (DialogResult.Yes != MessageBox.Show(StringLookup.JuxGFhoTj(17090), FunctionParam.SoftName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Answering anything but Yes cancels the close and sets the tray flag. The
                    // one-shot startup timer then hides the window 100 ms later, outside the
                    // closing event.
                    e.Cancel = isMinimizeToTray = true;
                    timerStartup.Interval = 100;
                    timerStartup.Enabled = true;
                }
            }
        }

        private void HideToTray()
        {
            this.Hide();
            notifyIcon.Visible = true;
            ShowInTaskbar = false;
            // The balloon shows for 300 ms as requested. Windows may apply its own minimum display
            // time.
            notifyIcon.ShowBalloonTip(300, FunctionParam.SoftName, string.Format(StringLookup.JuxGFhoTj(17116), FunctionParam.userEntity.Nick, FunctionParam.userEntity.UserGroupText, FunctionParam.userEntity.UserRoleText), ToolTipIcon.Info);
        }

        private void FormIndex_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // While the window is in Normal state, any size other than 993 by 662 is forced
                // back to 950 by 662. A restored window therefore cannot be resized freely.
                if (!(this.Height == 662 && this.Width == 993))
                {
                    Size = new Size(950, 662);
                }
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon always restores the window maximised, whatever its
            // earlier state. It also hides the icon and puts the window back in the taskbar.
            WindowState = FormWindowState.Maximized;
            this.Visible = true;
            notifyIcon.Visible = false;
            ShowInTaskbar = true;
        }

        private void timerStartup_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot and serves two purposes. On the first tick after Load it
            // maximises the window and shows the home page. After a cancelled close it minimises
            // the window to the tray.
            timerStartup.Enabled = false;
            if (isMinimizeToTray)
            {
                WindowState = FormWindowState.Minimized;
                HideToTray();
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                btnHome_Click(sender, e);
                tabHome.Visible = true;
            }
        }

        private void FormIndex_Activated(object sender, EventArgs e)
        {
            // Focus is moved to the date label each time the window is activated, so no input
            // control keeps focus when the user returns to the window.
            lblDate.Focus();
        }
        #endregion

        #region 模块显示
        private void SetCurrentButton(object sender)
        {
            currentButton.Checked = false;
            currentButton = (ToolStripButton)sender;
            currentButton.Checked = true;
        }

        /// <summary>
        /// The panel is emptied before the new control is added, so exactly one module is shown.
        /// The four module types listed below also get the selected tab's text, or an empty string
        /// when no tab is selected.
        /// </summary>
        private void ShowModule(UserControl control, string description)
        {
            panelMain.Dock = DockStyle.Fill;
            panelMain.Controls.Clear();
            control.AccessibleDescription = description;
            control.Dock = DockStyle.Fill;
            string typeName = control.GetType().Name;
            string tabText = tabModules.SelectedTab != null ? tabModules.SelectedTab.Text : "";
            if (typeName == StringLookup.JuxGFhoTj(17172))
            {
                Com.App.Patch.Forms.JXCSystem.UCJXC jxc = (Com.App.Patch.Forms.JXCSystem.UCJXC)control;
                jxc.current_dbText = tabText;
                panelMain.Controls.Add(jxc);
            }
            else if (typeName == StringLookup.JuxGFhoTj(17186))
            {
                Com_App_Custom.Forms.JXCSystem.UCCus cus = (Com_App_Custom.Forms.JXCSystem.UCCus)control;
                cus.current_dbText = tabText;
                panelMain.Controls.Add(cus);
            }
            else if (typeName == StringLookup.JuxGFhoTj(17200))
            {
                ALNOVIK.AppDefine.Forms.UCList list = (ALNOVIK.AppDefine.Forms.UCList)control;
                list.current_dbText = tabText;
                panelMain.Controls.Add(list);
            }
            else if (typeName == StringLookup.JuxGFhoTj(17216))
            {
                ALNOVIK.AppDefine.Forms.UCRelaList relaList = (ALNOVIK.AppDefine.Forms.UCRelaList)control;
                relaList.current_dbText = tabText;
                panelMain.Controls.Add(relaList);
            }
            else
            {
                panelMain.Controls.Add(control);
            }
        }

        /// <summary>
        /// Used by ShowDefineModule and the two fixed lists to build a define list with explicit
        /// permission flags. The current table is set globally before the list is created, because
        /// the list may read it while loading.
        /// </summary>
        private void ShowDefineList(string table, bool viewEnable, bool addEnable, bool editEnable, bool delEnable, bool impoutEnable, bool expInEnable, bool printEnable, bool setupEnable, string editCode, string delCode, bool setupListEnable)
        {
            panelMain.Controls.Clear();
            FunctionParam.CurrentUseTable = table;
            ALNOVIK.AppDefine.Forms.UCList list = new ALNOVIK.AppDefine.Forms.UCList();
            list.current_dbText = tabModules.SelectedTab != null ? tabModules.SelectedTab.Text : "";
            list.define_viewEnable = viewEnable;
            list.define_addEnable = addEnable;
            list.define_editEnable = editEnable;
            list.define_delEnable = delEnable;
            list.define_impoutEnable = impoutEnable;
            list.define_expInEnable = expInEnable;
            list.define_printEnable = printEnable;
            list.define_setupEnable = setupEnable;
            list.define_editCode = editCode;
            list.define_delCode = delCode;
            list.define_setupListEnable = setupListEnable;
            list.Dock = DockStyle.Fill;
            panelMain.Controls.Add(list);
        }

        /// <summary>
        /// Same as ShowDefineList, but builds the related-list control for tables that
        /// ShowDefineModule recognises by name.
        /// </summary>
        private void ShowRelaList(string table, bool viewEnable, bool addEnable, bool editEnable, bool delEnable, bool impoutEnable, bool expInEnable, bool printEnable, bool setupEnable, string editCode, string delCode, bool setupListEnable)
        {
            panelMain.Controls.Clear();
            FunctionParam.CurrentUseTable = table;
            ALNOVIK.AppDefine.Forms.UCRelaList list = new ALNOVIK.AppDefine.Forms.UCRelaList();
            list.current_dbText = tabModules.SelectedTab != null ? tabModules.SelectedTab.Text : "";
            list.define_viewEnable = viewEnable;
            list.define_addEnable = addEnable;
            list.define_editEnable = editEnable;
            list.define_delEnable = delEnable;
            list.define_impoutEnable = impoutEnable;
            list.define_expInEnable = expInEnable;
            list.define_printEnable = printEnable;
            list.define_setupEnable = setupEnable;
            list.define_editCode = editCode;
            list.define_delCode = delCode;
            list.define_setupListEnable = setupListEnable;
            list.Dock = DockStyle.Fill;
            panelMain.Controls.Add(list);
        }

        /// <summary>
        /// Tabs are replaced only when the query returns rows. An empty result leaves the existing
        /// tabs in place.
        /// </summary>
        private void LoadSystemTabs()
        {
            string sql = string.Format(StringLookup.JuxGFhoTj(17240), ParamEnum.Param_Define_SystemName);
            ALNOVIK.AppDefine.AppCode.SysParamService service = new ALNOVIK.AppDefine.AppCode.SysParamService();
            DataTable table = service.GetSysList(sql);
            service = null;
            if (table != null && table.Rows.Count > 0)
            {
                if (tabModules.Controls != null)
                {
                    tabModules.Controls.Clear();
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string text = table.Rows[i][StringLookup.JuxGFhoTj(17488)].ToString().Trim();
                    string name = table.Rows[i][StringLookup.JuxGFhoTj(17504)].ToString().Trim();
                    string type = table.Rows[i][StringLookup.JuxGFhoTj(17526)].ToString().Trim();
                    if (name.Trim().ToLower().Contains(StringLookup.JuxGFhoTj(17536)) || name.Trim().ToLower().Contains(StringLookup.JuxGFhoTj(17558)))
                    {
                        TabPage page = new TabPage();
                        page.Name = string.Format(StringLookup.JuxGFhoTj(17580), name.Replace(StringLookup.JuxGFhoTj(17604), ""));
                        page.Text = text;
                        tabModules.Controls.Add(page);
                    }
                }
                table.Dispose();
            }
        }

        /// <summary>
        /// Each click builds a new home control. The alarm flag is passed only to the first one and
        /// then cleared, so the alarm appears once per session.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            UCKHIndex home = new UCKHIndex();
            home.isAlarm = isAlarm;
            panelMain.Dock = DockStyle.Fill;
            panelMain.Controls.Clear();
            home.AccessibleDescription = "";
            home.Dock = DockStyle.Fill;
            panelMain.Controls.Add(home);
            tabModules.Visible = false;
            tabHome.Visible = true;
            isAlarm = false;
        }

        private void ShowNavigator(object sender, EventArgs e)
        {
            navigatorBar.Visible = true;
        }

        private void btnWeb_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.SysParam.FormWeb form = new Com.KHSYS.Forms.SysParam.FormWeb();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// A button's Tag holds the comma-separated module codes of its group. A button with an
        /// empty Tag does nothing.
        /// </summary>
        private void GroupButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            if (button.Tag != null && button.Tag.ToString().Length > 0)
            {
                tabModules.Visible = navigatorBar.Visible = tabHome.Visible = false;
                // The tab-change handler is detached while the tabs are rebuilt. Otherwise
                // clearing, adding and selecting pages would open modules several times. The first
                // tab is opened once explicitly, and the handler is attached again afterwards.
                tabModules.SelectedIndexChanged -= new EventHandler(tabModules_SelectedIndexChanged);
                tabModules.TabPages.Clear();
                tabModules.Visible = true;
                string groupCodes = button.Tag.ToString();
                LoadModuleTabs(groupCodes);
                if (tabModules.TabPages != null && tabModules.TabPages.Count > 0)
                {
                    tabModules.SelectedIndex = 0;
                    OpenTab(tabModules.TabPages[tabModules.SelectedIndex]);
                }
                tabModules.SelectedIndexChanged += new EventHandler(tabModules_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Tabs are created in the order the codes appear in groupCodes, not in table order. A code
        /// with no matching row adds no tab.
        /// </summary>
        private void LoadModuleTabs(string groupCodes)
        {
            string sql = string.Format(StringLookup.JuxGFhoTj(17624), ParamEnum.Param_Define_SystemName, groupCodes.Replace(StringLookup.JuxGFhoTj(17706), StringLookup.JuxGFhoTj(17712)));
            ALNOVIK.AppDefine.AppCode.SysParamService service = new ALNOVIK.AppDefine.AppCode.SysParamService();
            DataTable table = service.GetSysList(sql);
            service = null;
            if (table != null && table.Rows.Count > 0 && groupCodes.Length > 0)
            {
                // Splitting on ',' keeps surrounding spaces, so codes in the Tag must not have
                // spaces after the commas.
                string[] codes = groupCodes.Split(new char[] { ',' });
                for (int i = 0; i < codes.Length; i++)
                {
                    string code = codes[i].ToString();
                    if (StringLookup.JuxGFhoTj(17722).Contains(code))
                    {
                        TabPage page = new TabPage();
                        page.Name = code;
                        if (code.Equals(StringLookup.JuxGFhoTj(17786)))
                        {
                            page.Text = StringLookup.JuxGFhoTj(17806);
                        }
                        else if (code.Equals(StringLookup.JuxGFhoTj(17818)))
                        {
                            page.Text = StringLookup.JuxGFhoTj(17842);
                        }
                        else
                        {
                            page.Text = StringLookup.JuxGFhoTj(17854);
                        }
                        // Each page keeps the full group code string in Tag. Case 0 in OpenTab
                        // passes it to the customer module.
                        page.Tag = groupCodes;
                        tabModules.Controls.Add(page);
                    }
                    else
                    {
                        DataRow[] rows = table.Select(StringLookup.JuxGFhoTj(17866) + code + StringLookup.JuxGFhoTj(17892));
                        if (rows != null && rows.Length > 0)
                        {
                            string text = rows[0][StringLookup.JuxGFhoTj(17898)].ToString().Trim();
                            string name = rows[0][StringLookup.JuxGFhoTj(17914)].ToString().Trim();
                            string type = rows[0][StringLookup.JuxGFhoTj(17936)].ToString().Trim();
                            if (name.Equals(StringLookup.JuxGFhoTj(17946)))
                            {
                                continue;
                            }
                            TabPage page = new TabPage();
                            page.Name = name;
                            page.Text = text;
                            page.Tag = groupCodes;
                            tabModules.Controls.Add(page);
                        }
                    }
                }
                table.Dispose();
            }
        }

        private void tabModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabModules != null && tabModules.SelectedTab != null)
            {
                OpenTab(tabModules.SelectedTab);
            }
        }

        private void tabHome_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabHome != null && tabHome.SelectedTab != null)
            {
                string table = tabHome.SelectedTab.Name.ToLower().Replace(StringLookup.JuxGFhoTj(17980), StringLookup.JuxGFhoTj(17998));
                ShowDefineModule(table);
            }
        }

        /// <summary>
        /// Tab names are lowercased before lookup, so every key in the table must be lowercase. A
        /// name without a key goes to the custom-module or define-list branch below.
        /// </summary>
        private void OpenTab(TabPage page)
        {
            string name = page.Name.ToLower();
            // The name-to-case table is static and built on the first call, then shared by all
            // instances. Dictionary.Add throws if two lookup strings turn out equal.
            if (tabCodeIndex == null)
            {
                Dictionary<string, int> index = new Dictionary<string, int>(32);
                index.Add(StringLookup.JuxGFhoTj(18018), 0);
                index.Add(StringLookup.JuxGFhoTj(18036), 1);
                index.Add(StringLookup.JuxGFhoTj(18072), 2);
                index.Add(StringLookup.JuxGFhoTj(18092), 3);
                index.Add(StringLookup.JuxGFhoTj(18116), 4);
                index.Add(StringLookup.JuxGFhoTj(18142), 5);
                index.Add(StringLookup.JuxGFhoTj(18162), 6);
                index.Add(StringLookup.JuxGFhoTj(18186), 7);
                index.Add(StringLookup.JuxGFhoTj(18210), 8);
                index.Add(StringLookup.JuxGFhoTj(18234), 9);
                index.Add(StringLookup.JuxGFhoTj(18258), 10);
                index.Add(StringLookup.JuxGFhoTj(18292), 11);
                index.Add(StringLookup.JuxGFhoTj(18316), 12);
                index.Add(StringLookup.JuxGFhoTj(18340), 13);
                index.Add(StringLookup.JuxGFhoTj(18362), 14);
                index.Add(StringLookup.JuxGFhoTj(18386), 15);
                index.Add(StringLookup.JuxGFhoTj(18410), 16);
                index.Add(StringLookup.JuxGFhoTj(18434), 17);
                index.Add(StringLookup.JuxGFhoTj(18458), 18);
                index.Add(StringLookup.JuxGFhoTj(18482), 19);
                index.Add(StringLookup.JuxGFhoTj(18506), 20);
                index.Add(StringLookup.JuxGFhoTj(18530), 21);
                index.Add(StringLookup.JuxGFhoTj(18554), 22);
                index.Add(StringLookup.JuxGFhoTj(18578), 23);
                index.Add(StringLookup.JuxGFhoTj(18602), 24);
                index.Add(StringLookup.JuxGFhoTj(18626), 25);
                index.Add(StringLookup.JuxGFhoTj(18650), 26);
                index.Add(StringLookup.JuxGFhoTj(18672), 27);
                index.Add(StringLookup.JuxGFhoTj(18694), 28);
                index.Add(StringLookup.JuxGFhoTj(18716), 29);
                index.Add(StringLookup.JuxGFhoTj(18738), 30);
                index.Add(StringLookup.JuxGFhoTj(18760), 31);
                tabCodeIndex = index;
            }
            int code;
            if (tabCodeIndex.TryGetValue(name, out code))
            {
                // Cases 13 and 26 to 29 have keys but no branch. Those tabs open nothing and still
                // return here, keeping the previous module on screen.
                switch (code)
                {
                    case 0:
                        ShowModule(new Com.KHSYS.Forms.Customer.UCCustomer(page.Tag.ToString()), StringLookup.JuxGFhoTj(18790));
                        break;
                    case 1:
                        ShowModule(new Com.KHSYS.Forms.SeeCustomer.UCSee(), StringLookup.JuxGFhoTj(18808));
                        break;
                    case 2:
                        ShowModule(new Com.App.Sms.Forms.UCSms(), StringLookup.JuxGFhoTj(18844));
                        break;
                    case 3:
                        ShowModule(new Com.KHSYS.Forms.Email.UCEmail(), StringLookup.JuxGFhoTj(18864));
                        break;
                    case 4:
                        ShowModule(new Com.KHSYS.Forms.Notice.UCNotice(), StringLookup.JuxGFhoTj(18888));
                        break;
                    case 5:
                        ShowModule(new Com.KHSYS.Forms.Static.UCStatKH(), "");
                        break;
                    case 6:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(18914));
                        break;
                    case 7:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(18938));
                        break;
                    case 8:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(18962));
                        break;
                    case 9:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(18986));
                        break;
                    case 10:
                        ShowModule(new Com.KHSYS.Forms.Salerecord.UCSalerecord(), StringLookup.JuxGFhoTj(19010));
                        break;
                    case 11:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19044));
                        break;
                    case 12:
                        ShowModule(new Com.KHSYS.Forms.Static.UCStatSale(), "");
                        break;
                    case 14:
                        ShowModule(new Com.APP.WorkPlan.Forms.NewSys.UCWorkReport(), StringLookup.JuxGFhoTj(19068));
                        break;
                    case 15:
                        ShowDefineListB();
                        break;
                    case 16:
                        FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19092);
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19116));
                        break;
                    case 17:
                        FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19140);
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19164));
                        break;
                    case 18:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19188));
                        break;
                    case 19:
                        FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19212);
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19236));
                        break;
                    case 20:
                        FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19260);
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19284));
                        break;
                    case 21:
                        FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19308);
                        // UCStore reads its mode from a static field, which must be set before the
                        // control is constructed.
                        Com.App.Patch.Forms.JXCSystem.UCStore.type = StringLookup.JuxGFhoTj(19332);
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCStore(), StringLookup.JuxGFhoTj(19338));
                        break;
                    case 22:
                        ShowModule(new Com.App.Patch.Forms.JXCSystem.UCJXC(), StringLookup.JuxGFhoTj(19362));
                        break;
                    case 23:
                        ShowDefineModule(StringLookup.JuxGFhoTj(19386));
                        break;
                    case 24:
                        ShowDefineModule(StringLookup.JuxGFhoTj(19410));
                        break;
                    case 25:
                        ShowModule(new Com.KHSYS.Forms.Static.UCStaticKC(), "");
                        break;
                    case 30:
                        ShowDefineListA();
                        break;
                    case 31:
                        FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19434);
                        ShowModule(new UCTel(), StringLookup.JuxGFhoTj(19464));
                        break;
                    default:
                        break;
                }
                return;
            }
            if (page.Name.ToLower().Contains(StringLookup.JuxGFhoTj(19494)))
            {
                FunctionParam.CurrentUseTable = page.Name.ToLower();
                ShowModule(new Com_App_Custom.Forms.JXCSystem.UCCus(), FunctionParam.CurrentUseTable);
            }
            else
            {
                ShowDefineModule(page.Name.ToLower().Trim().Replace(StringLookup.JuxGFhoTj(19516), StringLookup.JuxGFhoTj(19534)));
            }
        }

        /// <summary>
        /// Each permission is granted either by the matching role or by a right code in Righttype.
        /// Print and list setup are always off for these lists.
        /// </summary>
        private void ShowDefineModule(string table)
        {
            bool addEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19554)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19560));
            bool viewEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19568)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19574));
            bool editEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19582)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19588));
            bool delEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19596)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19602));
            bool impoutEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19610)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19616));
            bool expInEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19624)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19630));
            bool printEnable = false;
            bool setupEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19638)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19644));
            bool setupListEnable = false;
            // Table names containing any of these four fragments open the related-list view. All
            // other names open the plain define list.
            if (table.Contains(StringLookup.JuxGFhoTj(19652)) || table.Contains(StringLookup.JuxGFhoTj(19674)) || table.Contains(StringLookup.JuxGFhoTj(19696)) || table.Contains(StringLookup.JuxGFhoTj(19718)))
            {
                ShowRelaList(table, viewEnable, addEnable, editEnable, delEnable, impoutEnable, expInEnable, printEnable, setupEnable, StringLookup.JuxGFhoTj(19740), StringLookup.JuxGFhoTj(19748), setupListEnable);
            }
            else
            {
                ShowDefineList(table, viewEnable, addEnable, editEnable, delEnable, impoutEnable, expInEnable, printEnable, setupEnable, StringLookup.JuxGFhoTj(19756), StringLookup.JuxGFhoTj(19764), setupListEnable);
            }
        }

        /// <summary>
        /// On this fixed list, adding is always allowed and viewing is never allowed, whatever the
        /// user's rights.
        /// </summary>
        private void ShowDefineListA()
        {
            string table = StringLookup.JuxGFhoTj(19772);
            bool viewEnable = false;
            bool editEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19796)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19802));
            bool delEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19810)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19816));
            bool impoutEnable = false;
            bool expInEnable = false;
            bool printEnable = false;
            bool setupListEnable = false;
            bool setupEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19824)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19830));
            ShowDefineList(table, viewEnable, true, editEnable, delEnable, impoutEnable, expInEnable, printEnable, setupEnable, StringLookup.JuxGFhoTj(19838), StringLookup.JuxGFhoTj(19846), setupListEnable);
        }

        private void ShowDefineListB()
        {
            string table = StringLookup.JuxGFhoTj(19854);
            bool viewEnable = true;
            bool addEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19878)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19884));
            bool editEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19892)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19898));
            bool delEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19906)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19912));
            bool impoutEnable = false;
            bool expInEnable = false;
            bool printEnable = false;
            bool setupListEnable = false;
            bool setupEnable = FunctionParam.userEntity.UserRole.Equals(StringLookup.JuxGFhoTj(19920)) || FunctionParam.userEntity.Righttype.Contains(StringLookup.JuxGFhoTj(19926));
            ShowDefineList(table, viewEnable, addEnable, editEnable, delEnable, impoutEnable, expInEnable, printEnable, setupEnable, StringLookup.JuxGFhoTj(19934), StringLookup.JuxGFhoTj(19942), setupListEnable);
        }
        #endregion

        #region 菜单
        private void menuBase_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormBase form = new Com.KHSYS.Forms.Params.FormBase();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuCustomerParam_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormCustomer form = new Com.KHSYS.Forms.Params.FormCustomer();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuSal_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormSal form = new Com.KHSYS.Forms.Params.FormSal();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuSmsSet_Click(object sender, EventArgs e)
        {
            Com.App.Sms.Forms.FormSmsSet form = new Com.App.Sms.Forms.FormSmsSet();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuEmail_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormEmail form = new Com.KHSYS.Forms.Params.FormEmail();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuRole_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormRole form = new Com.KHSYS.Forms.Params.FormRole();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuGroup_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormGroup form = new Com.KHSYS.Forms.Params.FormGroup();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuAddPart_Click(object sender, EventArgs e)
        {
            Com.App.Patch.Forms.JXCSystem.FormAddPart form = new Com.App.Patch.Forms.JXCSystem.FormAddPart();
            form.act = StringLookup.JuxGFhoTj(19950);
            form.ShowDialog();
            form.Dispose();
        }

        private void menuColumn_Click(object sender, EventArgs e)
        {
            // The column editor works on the table named here, so the global current table is
            // switched before it opens.
            FunctionParam.CurrentUseTable = StringLookup.JuxGFhoTj(19960);
            ALNOVIK.AppDefine.Forms.Column.FormColumn form = new ALNOVIK.AppDefine.Forms.Column.FormColumn();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // After the columns change, the cached column table and cached SQL text are
                // cleared so that GetAllFields reloads them.
                if (Com.KHSYS.AppCode.Customer.CFService.dtColumn != null)
                {
                    Com.KHSYS.AppCode.Customer.CFService.dtColumn.Clear();
                }
                Com.KHSYS.AppCode.Customer.CFService service = new Com.KHSYS.AppCode.Customer.CFService();
                Com.KHSYS.AppCode.Customer.CFService.sqldata_long = "";
                service.GetAllFields();
                service = null;
            }
            form.Dispose();
        }

        private void menuPrintTemplate_Click(object sender, EventArgs e)
        {
            string receipt = StringLookup.JuxGFhoTj(19978);
            // The current table is used as the receipt only if it appears in the allowed list.
            // Otherwise the default receipt is used.
            if (StringLookup.JuxGFhoTj(20002).Contains(FunctionParam.CurrentUseTable))
            {
                receipt = FunctionParam.CurrentUseTable;
            }
            receipt = receipt.ToLower().Replace(StringLookup.JuxGFhoTj(20202), StringLookup.JuxGFhoTj(20222));
            Com.App.Patch.Forms.ReportPrint.FormPrintTemplete form = new Com.App.Patch.Forms.ReportPrint.FormPrintTemplete();
            form.cur_tabindex = 0;
            form.cur_receipt = receipt;
            form.ShowDialog();
            form.Dispose();
        }

        private void menuMyAccount_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormMyAcc form = new Com.KHSYS.Forms.Params.FormMyAcc();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuUser_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormUser form = new Com.KHSYS.Forms.Params.FormUser();
            form.ShowDialog();
            form.Dispose();
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            Com.KHSYS.Forms.Params.FormAboutAuthor form = new Com.KHSYS.Forms.Params.FormAboutAuthor();
            form.ShowDialog();
            form.Dispose();
        }

        private void TelButton_Click(object sender, EventArgs e)
        {
            FormTel form = new FormTel();
            form.type = FunctionParam.CurrentUseTable.Equals(StringLookup.JuxGFhoTj(22894)) ? StringLookup.JuxGFhoTj(22930) : StringLookup.JuxGFhoTj(22924);
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 状态栏
        private void timerAuth_Tick(object sender, EventArgs e)
        {
            timerAuth.Enabled = false;
            // The licence check runs once, 2 seconds after load, and only in this authorisation
            // mode with debug logging off.
            if (ALNOVIK.TService.AppCode.Common.Authorizate.isXYB && !ALNOVIK.TService.AppCode.Common.CFileLog.DebugEnable)
            {
                ALNOVIK.TServer.AppCode.Common.AuService auService = new ALNOVIK.TServer.AppCode.Common.AuService();
                DataTable table = auService.Getdata(string.Format(StringLookup.JuxGFhoTj(20244)));
                string code = "";
                string key = "";
                if (table != null && table.Rows.Count > 0)
                {
                    code = table.Rows[0][StringLookup.JuxGFhoTj(20480)].ToString();
                    key = table.Rows[0][StringLookup.JuxGFhoTj(20496)].ToString();
                    // The key is hashed with MD5 before being placed in the query string, so the
                    // raw stored value is not sent.
                    key = ALNOVIK.TService.AppCode.Common.SercurityLib.MD5.HashString(key);
                }
                string url = string.Format(StringLookup.JuxGFhoTj(20510), FunctionParam.ahurl, key, QCommon.GetRandom(), code);
                webAuth.Navigate(url);
            }
        }

        private void statusCopyright_Click(object sender, EventArgs e)
        {
            OpenLink(StringLookup.JuxGFhoTj(20614));
        }

        private void statusSite_Click(object sender, EventArgs e)
        {
            OpenLink(StringLookup.JuxGFhoTj(22936));
        }

        private void statusSupport_Click(object sender, EventArgs e)
        {
            OpenLink(StringLookup.JuxGFhoTj(22958));
        }

        private void OpenLink(string key)
        {
            try
            {
                string mode = QCommon.GetCopyright(StringLookup.JuxGFhoTj(20642));
                if (mode.ToLower().Equals(StringLookup.JuxGFhoTj(20664)))
                {
                    string version = QCommon.GetCopyright();
                    version = version.Substring(version.LastIndexOf('.') + 1);
                    System.Net.WebClient client = new System.Net.WebClient();
                    string content = client.DownloadString(QCommon.GetCopyright(key));
                    content = content.Replace(StringLookup.JuxGFhoTj(20676), StringLookup.JuxGFhoTj(20684));
                    string[] lines = content.Split(new char[] { '@' });
                    if (lines.Length > 0)
                    {
                        bool found = false;
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // An entry without a space makes IndexOf return -1 and Substring
                            // throw. The empty catch below then silently skips opening any link.
                            string name = lines[i].Substring(0, lines[i].IndexOf(' '));
                            if (version.ToLower().Equals(name.ToLower()))
                            {
                                found = true;
                                QCommon.openUrl(lines[i].Substring(lines[i].IndexOf(' ')));
                                break;
                            }
                        }
                        if (!found)
                        {
                            QCommon.openUrl(lines[0].ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void StatusLink_MouseEnter(object sender, EventArgs e)
        {
            // Labels show as links only while hovered. This keeps the link style off the status
            // bar until the mouse is over the label.
            ToolStripLabel label = (ToolStripLabel)sender;
            label.IsLink = true;
        }

        private void StatusLink_MouseLeave(object sender, EventArgs e)
        {
            ToolStripLabel label = (ToolStripLabel)sender;
            label.IsLink = false;
        }

        private void statusDoc1_Click(object sender, EventArgs e)
        {
            QCommon.openFile(string.Format(StringLookup.JuxGFhoTj(22978), Application.StartupPath));
        }

        private void statusDoc2_Click(object sender, EventArgs e)
        {
            QCommon.openFile(string.Format(StringLookup.JuxGFhoTj(23034), Application.StartupPath));
        }

        private void statusWeb_Click(object sender, EventArgs e)
        {
            QCommon.openUrl(StringLookup.JuxGFhoTj(23212));
        }
        #endregion

        #region 登录检查
        private void StartLoginCheck()
        {
            loginCheckThread = new Thread(new ThreadStart(LoginCheckLoop));
            // As a background thread it does not keep the process alive once the main window has
            // exited.
            loginCheckThread.IsBackground = true;
            loginCheckThread.Start();
        }

        /// <summary>
        /// Control.Invoke is synchronous. The checking thread waits here while the modal exit
        /// dialog is open.
        /// </summary>
        private void InvokeShowBackup()
        {
            ShowBackupAction action = new ShowBackupAction(ShowBackup);
            this.Invoke(action, new object[0]);
        }

        /// <summary>
        /// This runs on a background thread every 10 seconds. It compares the login code stored for
        /// this user name with the code this session logged in with. A different code means another
        /// login has taken over the account.
        /// </summary>
        private void LoginCheckLoop()
        {
            while (true)
            {
                try
                {
                    Com.KHSYS.AppCode.NewSys.NewService service = new Com.KHSYS.AppCode.NewSys.NewService();
                    DataTable table = service.GetData(StringLookup.JuxGFhoTj(20690), StringLookup.JuxGFhoTj(20712), string.Format(StringLookup.JuxGFhoTj(20722), FunctionParam.userEntity.UserName));
                    if (table != null && table.Rows.Count > 0)
                    {
                        string code = table.Rows[0][StringLookup.JuxGFhoTj(20754)].ToString();
                        if (!FunctionParam.userCode.Equals(code))
                        {
                            // isClose is set before the exit dialog opens. FormIndex_FormClosing
                            // checks this flag, so the following close skips the "minimise
                            // instead?" prompt.
                            ALNOVIK.TService.AppCode.Common.Authorizate.isClose = true;
                            // The exit dialog must be created on the UI thread. InvokeShowBackup
                            // marshals it there and blocks this loop until the dialog closes.
                            InvokeShowBackup();
                        }
                    }
                    service = null;
                }
                catch
                {
                    // A failed check is tried again at the next round.
                }
                Thread.Sleep(10000);
            }
        }

        protected void ShowBackup()
        {
            FormExit form = new FormExit();
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 话务设备
        private void CloseTelDevice()
        {
            BriSDKLib.QNV_CloseDevice(255, 0);
            comboChannel.Items.Clear();
        }

        /// <summary>
        /// Format items are added on every call, so the method is meant to run once. The timer that
        /// calls it disables itself first.
        /// </summary>
        private void InitTelDevice()
        {
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(20764));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(20868));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(20930));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(20990));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(21062));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(21124));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(21190));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(21256));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(21324));
            comboRecordFormat.Items.Add(StringLookup.JuxGFhoTj(21388));
            comboRecordFormat.SelectedIndex = 0;
            // The device is used only if it opens and reports a positive value for info item 7.
            // The same item with -1 gives the number of channels.
            if (BriSDKLib.QNV_OpenDevice(0, 0, "") > 0 && BriSDKLib.QNV_DevInfo(0, 7) > 0)
            {
                comboChannel.Items.Clear();
                comboParamA.Items.Clear();
                comboParamB.Items.Clear();
                for (short i = 0; i < BriSDKLib.QNV_DevInfo(-1, 7); i++)
                {
                    // Each channel sends its events to this form's handle, where DefWndProc
                    // handles them.
                    BriSDKLib.QNV_Event(i, 30, (int)this.Handle, "", new StringBuilder(0), 0);
                    // The combo shows 1-based channel numbers, and its index equals the 0-based
                    // channel id.
                    comboChannel.Items.Add(i + 1);
                }
                comboChannel.SelectedIndex = 0;
                for (int i = 0; i < 16; i++)
                {
                    comboParamA.Items.Add(i);
                }
                comboParamA.SelectedIndex = 0;
                for (int i = 0; i < 7; i++)
                {
                    comboParamB.Items.Add(i);
                }
                comboParamB.SelectedIndex = 0;
                Channel_UpdateStatus(-1, StringLookup.JuxGFhoTj(21484));
                InitLineEntities();
            }
            else
            {
                Channel_UpdateStatus(-1, StringLookup.JuxGFhoTj(21454));
            }
        }

        private void InitLineEntities()
        {
            // One line entity per channel the device reports, with LineId equal to the channel id.
            lineList.Clear();
            for (int i = 0; i < BriSDKLib.QNV_DevInfo(-1, 7); i++)
            {
                DTRecordEntity entity = new DTRecordEntity();
                entity.LineId = i;
                entity.IsRecord = false;
                entity.Recname = string.Empty;
                entity.PhyPath = string.Empty;
                entity.Nick = FunctionParam.userEntity.Nick;
                entity.Username = FunctionParam.userEntity.UserName;
                entity.Datasys = StringLookup.JuxGFhoTj(21502);
                entity.Status = string.Empty;
                entity.StartTime = entity.EndTime = string.Empty;
                lineList.Add(entity);
            }
        }

        private void ResetLineEntity(DTRecordEntity dtEntity)
        {
            dtEntity.IsRecord = false;
            dtEntity.StartTime = dtEntity.EndTime = string.Empty;
            dtEntity.Recname = string.Empty;
            dtEntity.PhyPath = string.Empty;
            dtEntity.Datasys = StringLookup.JuxGFhoTj(21520);
            dtEntity.Status = string.Empty;
            dtEntity.TelNum = dtEntity.InTime = dtEntity.Gsd = dtEntity.CfName = string.Empty;
            dtEntity.Isyx = dtEntity.Thresult = string.Empty;
        }

        /// <summary>
        /// Channel -1 means a device-wide message shown without a line number. A channel of 0 or
        /// more is shown 1-based. The caller checks in callPhone read this text.
        /// </summary>
        private void Channel_UpdateStatus(int channel, string text)
        {
            string status = StringLookup.JuxGFhoTj(21538);
            if (channel >= 0)
            {
                status += string.Format(StringLookup.JuxGFhoTj(21548), (channel + 1).ToString(), text);
            }
            else
            {
                status += text;
            }
            statusTel.Text = status;
        }

        private void timerTelInit_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so the device is initialised only once.
            timerTelInit.Enabled = false;
            InitTelDevice();
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 呼叫面板
        /// </summary>
        /// <param name="telnumberandDial">播放电话号码+拨号方式</param>
        /// <param name="telnumber">显示电话号码</param>
        public void callPhone(string telnumberandDial, string telnumber)
        {
            // The telephone state is read back from the status-bar text written by
            // Channel_UpdateStatus. If those status strings change, these Contains checks change
            // with them. The checks run in order: device off, line busy, empty number, non-numeric
            // number, and only then a dial when the status shows ready.
            if (statusTel.Text.Length == 0 || statusTel.Text.Contains("点击以更新状态信息"))
                MessageBox.Show("CTI话务功能未开启", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (statusTel.Text.Contains("使用中...") || statusTel.Text.Contains("铃响..."))
                MessageBox.Show("话务还在使用中,请稍后再拨..", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (telnumberandDial.Length == 0 || telnumber.Length == 0)
                MessageBox.Show("请先填写要呼叫的电话号码!", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (!QCommon.IsNumeric(telnumberandDial))
                MessageBox.Show("拨打的号码中有非法字符,请检查!", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (statusTel.Text.Contains("准备就绪"))
            {
                //呼叫
                Int32 ires = BriSDKLib.QNV_General((Int16)comboChannel.SelectedIndex, 1, 0, telnumberandDial);

                //通道状态
                int currentindex = comboChannel.SelectedIndex;

                //配置项
                DTRecordEntity dtEntity = lineList.Find(delegate(DTRecordEntity entity)
                {
                    return entity.LineId == currentindex;
                });
                // The displayed number is stored as the line's number. telnumberandDial may also
                // carry the dial mode, so it is only used for dialling and for the status text.
                dtEntity.TelNum = telnumber;
                Channel_UpdateStatus(currentindex, "播放->" + telnumberandDial + "...");

                // The status now shows the dialling text, not the ready text. This means a second
                // call to this method will not dial again until the status returns to ready.
                checkDialing.Checked = true;
            }
        }

        /// <summary>
        /// 接收SDK消息
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Device events arrive as window messages because InitTelDevice registers this form's
            // handle with QNV_Event for every channel. Only the SDK's event message is handled
            // here. Every other message goes on to the base procedure, so that default branch must
            // stay or the form stops processing ordinary window messages.
            switch (m.Msg)
            {
                case BriSDKLib.BRI_EVENT_MESSAGE:
                    // LParam points to an SDK-owned event block. It is copied into a managed
                    // struct before any field is read.
                    BriSDKLib.TBriEvent_Data lpData = (BriSDKLib.TBriEvent_Data)Marshal.PtrToStructure(m.LParam, typeof(BriSDKLib.TBriEvent_Data));
                    // The line entity is looked up by the channel number the event reports. Each
                    // channel keeps its own call state (direction, number, times, recording)
                    // between events.
                    DTRecordEntity dtEntity = lineList.Find(delegate(DTRecordEntity entity)
                    {
                        return entity.LineId == lpData.uChannelID;
                    });
                    // Selecting the event's channel in the combo box matters later. callPhone
                    // dials on comboChannel.SelectedIndex, so the next outgoing call uses the line
                    // that last raised an event.
                    comboChannel.SelectedIndex = lpData.uChannelID;
                    switch (lpData.lEventType)
                    {
                        case 1://摘机
                            Channel_UpdateStatus(lpData.uChannelID, "摘机");
                            //记录开始
                            if (dtEntity.Datasys.Equals("主叫"))
                            {
                                dtEntity.IsRecord = true;
                                Channel_UpdateStatus(lpData.uChannelID, "正在录音");
                                Beginrecord(dtEntity);
                            }
                            dtEntity.StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            break;
                        case 2://挂机
                            // The end time is stamped before Endrecord runs. Endrecord may save
                            // the call log, and the duration in InsertTrecordEntity needs both
                            // times.
                            dtEntity.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            if (dtEntity.IsRecord)
                            {
                                // Endrecord must run before ResetLineEntity. It reads PhyPath
                                // and Recname, which the reset clears.
                                Endrecord(dtEntity);
                                dtEntity.IsRecord = false;
                                Channel_UpdateStatus(lpData.uChannelID, "录音已保存");
                            }
                            Channel_UpdateStatus(lpData.uChannelID, "挂断");
                            //刷新方法
                            ResetLineEntity(dtEntity);
                            break;
                        case 3://振铃
                            // A ring marks the line with the other direction value. A later
                            // caller-ID event may switch it back.
                            dtEntity.Datasys = "被叫";
                            break;
                        case 4:
                            // Caller-ID data is ignored while a recording is running on this line,
                            // so a call in progress is not relabelled.
                            if (!dtEntity.IsRecord)
                            {
                                string dtmf = FromASCIIByteArray(lpData.szData).Replace("\0", string.Empty);
                                // Only an all-numeric string of at least 8 characters counts as a
                                // caller number. For example, "01012345678" is accepted and
                                // "12345" is ignored.
                                if (dtmf != null && QCommon.IsNumeric(dtmf) && dtmf.Length >= 8)
                                {
                                    dtEntity.Datasys = "主叫";
                                    dtEntity.InTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    dtEntity.TelNum = dtmf;
                                    Com.KHSYS.AppCode.SysParam.MobileService mbserver = new Com.KHSYS.AppCode.SysParam.MobileService();
                                    dtEntity.Gsd = mbserver.ShowArea(dtEntity.TelNum);
                                    mbserver = null;
                                    Channel_UpdateStatus(lpData.uChannelID, "来电:" + dtEntity.TelNum + "-" + dtEntity.Gsd);
                                    //查找客户
                                    dtEntity.CfName = ShowFormShow(dtEntity.TelNum);
                                }
                            }
                            break;
                        case 5:
                            // When no recording started on the line, this event logs the call as
                            // received but not answered. It then flips the direction so a later
                            // pick-up does not start recording.
                            if (!dtEntity.IsRecord)
                            {
                                //获取到来电人的电话成功后执行insert操作 添加来电信息
                                InsertTrecordEntity(dtEntity);
                                Channel_UpdateStatus(lpData.uChannelID, "来电而未接" + dtEntity.InTime + "," + dtEntity.TelNum + "-" + dtEntity.Gsd);
                                dtEntity.Datasys = "被叫";
                            }
                            break;
                        case 17:
                            Channel_UpdateStatus(lpData.uChannelID, StringLookup.JuxGFhoTj(21898));
                            break;
                        case 18:
                            Channel_UpdateStatus(lpData.uChannelID, StringLookup.JuxGFhoTj(21910));
                            break;
                        case 20:
                            // The dialled number from the SDK replaces TelNum only when it is
                            // numeric. Otherwise the number set by callPhone is kept.
                            if (!dtEntity.IsRecord)
                            {
                                string strtel = FromASCIIByteArray(lpData.szData).Replace("\0", string.Empty);
                                if (strtel != null && QCommon.IsNumeric(strtel))
                                {
                                    dtEntity.TelNum = strtel;
                                    Channel_UpdateStatus(lpData.uChannelID, "拨号结束," + strtel);
                                }
                            }
                            break;
                        case 21:
                            // Outgoing-call recording starts here rather than on pick-up. IsRecord
                            // is set first so that repeat events of this type, or later caller-ID
                            // events, are ignored for the same call.
                            if (!dtEntity.IsRecord)
                            {
                                dtEntity.Datasys = "主叫";
                                dtEntity.IsRecord = true;
                                Com.KHSYS.AppCode.SysParam.MobileService mbserver = new Com.KHSYS.AppCode.SysParam.MobileService();
                                dtEntity.Gsd = mbserver.ShowArea(dtEntity.TelNum);
                                mbserver = null;
                                Channel_UpdateStatus(lpData.uChannelID, "去电:" + dtEntity.TelNum + "-" + dtEntity.Gsd);
                                Beginrecord(dtEntity);
                                dtEntity.CfName = ShowFormShow(dtEntity.TelNum);
                            }
                            break;
                        case 199:
                            // Of the results this event can report, only result 3 produces a
                            // status message here.
                            if (lpData.lResult == 3)
                                Channel_UpdateStatus(lpData.uChannelID, "拨打号码不能为空,请检查");
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    base.DefWndProc(ref m);

                    break;
            }
        }

        /// <summary>
        /// /返回致电客户信息
        /// </summary>
        /// <param name="phonenumber"></param>
        /// <returns></returns>
        public string ShowFormShow(string phonenumber)
        {
            // This returns cf01 of the first customer row matching the phone number, or an empty
            // string when none match. In that case a new-customer form opens with the number
            // pre-filled.
            string carestatus = string.Empty;

            TrecordService trservr = new TrecordService();
            DataTable dt = trservr.GetCFDataByPhone(phonenumber);
            trservr = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                carestatus = dt.Rows[0]["cf01"].ToString();
                // The dialog reads the customer to show from these static fields, so they must be
                // set before FormShow is created.
                Com.KHSYS.AppCode.Customer.CFService.cf_tid = dt.Rows[0]["cf11"].ToString();
                Com.KHSYS.AppCode.Customer.CFService.cf_seeid = dt.Rows[0]["cf00"].ToString();
                Com.KHSYS.Forms.Customer.FormShow frm = new Com.KHSYS.Forms.Customer.FormShow();
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                Com.KHSYS.Forms.Customer.FormEditCF _frm = new Com.KHSYS.Forms.Customer.FormEditCF();
                _frm.iniTel = phonenumber;
                _frm.ShowDialog();
                _frm.Dispose();
            }
            return carestatus;
        }

        /// <summary>
        /// 录音开始
        /// </summary>
        /// <param name="dtEntity"></param>
        public void Beginrecord(DTRecordEntity dtEntity)
        {
            //文件路径
            string recordPath = string.Concat(System.Windows.Forms.Application.StartupPath, @"\records\", QCommon.GetConfig(@"apptel.cfg\RecordPath"), @"\", DateTime.Now.ToString("yyyy-MM-dd"));
            if (!System.IO.Directory.Exists(recordPath))
            {
                System.IO.Directory.CreateDirectory(recordPath);
            }
            if (recordPath.Length > 0)
            {
                //录音文件名称
                dtEntity.Recname = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + @"_录音.wav";
                //录音文件路径
                dtEntity.PhyPath = recordPath + @"\" + dtEntity.Recname;
                // The recording type is a bit set. Both-sides gives bit 0x1 and talk gives bit
                // 0x2, so with both boxes ticked iRecType is 3.
                int iRecType = 0;
                //是否两边录音
                if (checkRecordBoth.Checked) iRecType = iRecType | 0x0001;
                //是否录交谈声音
                if (checkRecordTalk.Checked) iRecType = iRecType | 0x0002;
                short iDevID = Convert.ToInt16(dtEntity.LineId);
                //句柄
                channelData[iDevID].lRecFileHandle = BriSDKLib.QNV_RecordFile(iDevID, 1, comboRecordFormat.SelectedIndex, iRecType, dtEntity.PhyPath);
            }
        }

        /// <summary>
        /// 录音结束保存
        /// </summary>
        /// <param name="dtEntity"></param>
        public void Endrecord(DTRecordEntity dtEntity)
        {
            short iDevID = Convert.ToInt16(dtEntity.LineId);
            // Only a positive handle is closed. Setting it back to 0 afterwards means a second
            // hang-up event for the same call does not close the file twice.
            if (channelData[iDevID].lRecFileHandle > 0)
            {
                //关闭录音并且保存录音
                int ret = BriSDKLib.QNV_RecordFile(iDevID, 9, channelData[iDevID].lRecFileHandle, 0, "");
                channelData[iDevID].lRecFileHandle = 0;

                //FTP上传文件操作
                string phyPath = dtEntity.PhyPath;
                string recname = dtEntity.Recname;
                if (QCommon.GetConfig(@"Config\ftp.cfg\FtpUse").Equals("是"))
                {
                    try
                    {
                        Thread uploadThread = null;
                        // The delegate captures the uploadThread variable, not its value at
                        // creation. Because the assignment finishes before Start, the thread
                        // receives a reference to itself, which FtpSC uses to end itself.
                        uploadThread = new Thread(new ThreadStart(delegate() { FtpSC(uploadThread, phyPath, recname); }));
                        // The upload runs as a background thread so that an unfinished upload does
                        // not keep the process alive after the main window closes.
                        uploadThread.IsBackground = true;
                        uploadThread.Start();
                    }
                    catch (Exception)
                    {
                    }
                }
                Com_App.Tel.Forms.JXCSystem.FormXG frm = new Com_App.Tel.Forms.JXCSystem.FormXG();
                // The call is logged only when the follow-up dialog returns OK. Cancelling it
                // leaves no record for a recorded call.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    dtEntity.Isyx = frm.isYX;
                    dtEntity.Thresult = frm.thResult;
                    InsertTrecordEntity(dtEntity);
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// FTP上传录音文件
        /// </summary>
        public void FtpSC(object td, object ophyPath, object orecname)
        {
            // Parameters are typed as object and cast back with "as". A wrong type becomes null
            // instead of throwing.
            Thread thread = td as Thread;
            string phyPath = ophyPath as string;
            string recname = orecname as string;
            string ftpUse = QCommon.GetConfig(StringLookup.JuxGFhoTj(22222));
            string ftpServer = QCommon.GetConfig(StringLookup.JuxGFhoTj(22250));
            string ftpUser = QCommon.GetConfig(StringLookup.JuxGFhoTj(22286));
            string ftpPassword = QCommon.GetConfig(StringLookup.JuxGFhoTj(22320));
            string ftpPort = QCommon.GetConfig(StringLookup.JuxGFhoTj(22354));
            string ftpOption = QCommon.GetConfig(StringLookup.JuxGFhoTj(22380));
            string ftpRemotePath = QCommon.GetConfig(StringLookup.JuxGFhoTj(22416));
            // Server, user, password and port must all be non-empty before any connection is made.
            // The remote path and the other two settings are allowed to be empty.
            if (ftpServer != null && ftpServer.Length > 0 && ftpUser != null && ftpUser.Length > 0 && ftpPassword != null && ftpPassword.Length > 0 && ftpPort != null && ftpPort.Length > 0)
            {
                try
                {
                    FtpWeb ftp = new FtpWeb(ftpServer, ftpRemotePath, ftpUser, ftpPassword, ftpPort);
                    if (!System.IO.File.Exists(phyPath))
                    {
                        // This method runs on the upload thread, so these message boxes are shown
                        // outside the UI thread.
                        MessageBox.Show(StringLookup.JuxGFhoTj(22448), StringLookup.JuxGFhoTj(22468), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (ftp.Upload(phyPath, recname))
                    {
                        // On success the thread aborts itself. This ends the thread with a
                        // ThreadAbortException, which the catch below also receives.
                        thread.Abort();
                    }
                    else
                    {
                        MessageBox.Show(StringLookup.JuxGFhoTj(22480), StringLookup.JuxGFhoTj(22532), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    ftp = null;
                }
                catch (Exception)
                {
                    if (thread != null && thread.IsAlive)
                    {
                        thread.Abort();
                    }
                }
            }
            else
            {
                MessageBox.Show(StringLookup.JuxGFhoTj(22544), StringLookup.JuxGFhoTj(22572), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 保存通话记录
        /// </summary>
        /// <param name="dtEntity"></param>
        public void InsertTrecordEntity(DTRecordEntity dtEntity)
        {
            NewEntity entity = new NewEntity();
            TrecordService service = new TrecordService();
            // The main key comes from the current time in the looked-up format, so its uniqueness
            // depends on that format's resolution.
            entity.Mainkey = DateTime.Now.ToString(StringLookup.JuxGFhoTj(22584));
            entity.Regdate = QCommon.GetNowDate();
            entity.Memberid = FunctionParam.Memberid;
            entity.Vtable = StringLookup.JuxGFhoTj(22624);
            entity.Username = dtEntity.Username;
            entity.Datasys = dtEntity.Datasys;
            entity.Usergroup = FunctionParam.userEntity.UserGroup;
            entity.Cf01 = dtEntity.TelNum;
            entity.Cf02 = dtEntity.EndTime;
            // Lines are stored 1-based. LineId 0 is written as "1".
            entity.Cf03 = (dtEntity.LineId + 1).ToString();
            entity.Cf04 = dtEntity.StartTime;
            entity.Cf05 = StringLookup.JuxGFhoTj(22654);
            entity.Cf10 = dtEntity.Isyx;
            entity.Cf11 = dtEntity.Thresult;
            entity.Cf12 = dtEntity.CfName;
            // Duration in whole seconds is computed only when both times are set. For example, a
            // start of 10:00:00 and an end of 10:02:05 give "125". A missed call has no end time
            // and keeps the default value set above.
            if (dtEntity.StartTime.Length > 0 && dtEntity.EndTime.Length > 0)
            {
                TimeSpan span = Convert.ToDateTime(dtEntity.EndTime).Subtract(Convert.ToDateTime(dtEntity.StartTime));
                entity.Cf05 = ((int)span.TotalSeconds).ToString();
            }
            entity.Cf06 = DateTime.Now.ToString(StringLookup.JuxGFhoTj(22660)) + StringLookup.JuxGFhoTj(22680) + dtEntity.Recname;
            entity.Cf07 = dtEntity.InTime;
            entity.Cf08 = StringLookup.JuxGFhoTj(22688);
            entity.Cf09 = dtEntity.Gsd;
            service.AddInfo_Tel(entity);
        }

        /// <summary>
        /// ori 转换成ASCII码 byteArray
        /// </summary>
        /// <param name="characters"></param>
        /// <returns></returns>
        public static string FromASCIIByteArray(byte[] characters)
        {
            // Bytes above 0x7F cannot be represented in ASCII and are decoded as '?'. Trailing NUL
            // padding is kept here, and callers strip it with Replace("\0").
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetString(characters);
        }

        #endregion

        #region 调用方法
        /// <summary>
        /// 接收模块传递过来的编辑编号并且请求服务器查询对应的客户信息
        /// </summary>
        /// <param name="seeid"></param>
        public void ShowEdit(string seeid)
        {
            //查询对应的uid
            Com.KHSYS.AppCode.Customer.CFService service = new Com.KHSYS.AppCode.Customer.CFService();
            // A single quote in the id is doubled before it goes into the filter text. For
            // example, "a'b" becomes "a''b". A null id is treated as an empty string.
            DataTable dt = service.GetCFList("", " and cf00='" + (seeid ?? "").Replace("'", "''") + "'");
            if (dt != null && dt.Rows.Count > 0)
            {
                Com.KHSYS.AppCode.Customer.CFService.cf_tid = dt.Rows[0]["cf11"].ToString();
                Com.KHSYS.AppCode.Customer.CFService.cf_seeid = dt.Rows[0]["cf00"].ToString();
                Com.KHSYS.Forms.Customer.FormShow frm = new Com.KHSYS.Forms.Customer.FormShow();
                // The static act flag is set on the class, not the instance. It stays in effect
                // for any later FormShow until something resets it.
                Com.KHSYS.Forms.Customer.FormShow.act = "edit";
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                MessageBox.Show("未找到对应的客户信息请核实!", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            service = null;
        }

        /// <summary>
        /// 接收处理的回访或者通知 显示列表（查看）
        /// </summary>
        /// <param name="stype"></param>
        /// <param name="smainkey"></param>
        /// <param name="act"></param>
        public void ShowNotice(string stype, string smainkey, string act)
        {
            Com.KHSYS.Forms.Notice.FormNotice frm = new Com.KHSYS.Forms.Notice.FormNotice();
            frm.stype = stype;
            frm.smainkey = smainkey;
            frm.act = act;
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion

        private delegate void ShowBackupAction();

        /// <summary>
        /// One slot per channel, indexed by channel id. Only the record file handle is used in this
        /// form, and 0 means no recording is open.
        /// </summary>
        public struct tag_pstn_Data
        {
            public short uChannelID;
            public int lPlayFileHandle;
            public int lRecFileHandle;
        }
    }

}
