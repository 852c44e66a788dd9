namespace RaldeRa.Forms.Index
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UCKHIndex : UserControl
    {
        public bool isAlarm = false;

        public UCKHIndex() => InitializeComponent();

        #region Designer generated code

        private Label dealCount1;
        private Label dealCount2;
        private Label visitCount3;
        private Label visitCount2;
        private Label visitCount1;
        private Label label1;
        private DataGridView dgList_Visit;
        private TextBox noticeText;
        private Label noticeLabel;
        private Panel panelNotice;
        private Panel panelList;
        private Label visitTitle;
        private Panel visitTitlePanel;
        private Label visitCaption1;
        private Label visitCaption2;
        private Label visitCaption3;
        private Label dealUnit2;
        private Label dealCaption;
        private Label visitUnit1;
        private Label visitUnit2;
        private Label visitUnit3;
        private Label dealUnit1;
        private Panel panelVisit;
        private Label customerCaption5;
        private Label customerCaption4;
        private Label customerCount4;
        private Label customerCount5;
        private Label customerUnit2;
        private Label customerUnit3;
        private Label customerUnit5;
        private Label customerUnit4;
        private Label customerCaption3;
        private Label customerCount3;
        private Label customerCaption2;
        private Label customerCount2;
        private Label customerCaption1;
        private Label customerCount1;
        private Panel customerTitlePanel;
        private Panel panelSpacer;
        private Label visitGridTitle;
        private Panel visitGridTitlePanel;
        private Panel visitGridPanel;
        private Label noticeTitle;
        private Panel noticeTextPanel;
        private DataGridView dgList_Notice;
        private Panel panelVisitList;
        private Panel panelCustomer;
        private Panel panel6;
        private SplitContainer splitContainer1;
        private Panel panel5;
        private PictureBox picMain;
        private Timer tiModuleInit;
        private Label customerTitle;
        private Label customerUnit1;
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCKHIndex));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelList = new System.Windows.Forms.Panel();
            this.noticeText = new System.Windows.Forms.TextBox();
            this.panelNotice = new System.Windows.Forms.Panel();
            this.noticeLabel = new System.Windows.Forms.Label();
            this.panelVisit = new System.Windows.Forms.Panel();
            this.visitUnit3 = new System.Windows.Forms.Label();
            this.visitUnit2 = new System.Windows.Forms.Label();
            this.visitUnit1 = new System.Windows.Forms.Label();
            this.visitCount3 = new System.Windows.Forms.Label();
            this.visitCaption3 = new System.Windows.Forms.Label();
            this.visitCount2 = new System.Windows.Forms.Label();
            this.visitCaption2 = new System.Windows.Forms.Label();
            this.visitCount1 = new System.Windows.Forms.Label();
            this.visitCaption1 = new System.Windows.Forms.Label();
            this.visitTitlePanel = new System.Windows.Forms.Panel();
            this.visitTitle = new System.Windows.Forms.Label();
            this.panelCustomer = new System.Windows.Forms.Panel();
            this.dealUnit2 = new System.Windows.Forms.Label();
            this.dealCount2 = new System.Windows.Forms.Label();
            this.dealUnit1 = new System.Windows.Forms.Label();
            this.dealCount1 = new System.Windows.Forms.Label();
            this.dealCaption = new System.Windows.Forms.Label();
            this.customerUnit4 = new System.Windows.Forms.Label();
            this.customerUnit5 = new System.Windows.Forms.Label();
            this.customerUnit3 = new System.Windows.Forms.Label();
            this.customerUnit2 = new System.Windows.Forms.Label();
            this.customerUnit1 = new System.Windows.Forms.Label();
            this.customerCount5 = new System.Windows.Forms.Label();
            this.customerCount4 = new System.Windows.Forms.Label();
            this.customerCaption4 = new System.Windows.Forms.Label();
            this.customerCaption5 = new System.Windows.Forms.Label();
            this.customerCount3 = new System.Windows.Forms.Label();
            this.customerCaption3 = new System.Windows.Forms.Label();
            this.customerCount2 = new System.Windows.Forms.Label();
            this.customerCaption2 = new System.Windows.Forms.Label();
            this.customerCount1 = new System.Windows.Forms.Label();
            this.customerCaption1 = new System.Windows.Forms.Label();
            this.customerTitlePanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelVisitList = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgList_Notice = new System.Windows.Forms.DataGridView();
            this.noticeTextPanel = new System.Windows.Forms.Panel();
            this.noticeTitle = new System.Windows.Forms.Label();
            this.panelSpacer = new System.Windows.Forms.Panel();
            this.visitGridPanel = new System.Windows.Forms.Panel();
            this.dgList_Visit = new System.Windows.Forms.DataGridView();
            this.visitGridTitlePanel = new System.Windows.Forms.Panel();
            this.visitGridTitle = new System.Windows.Forms.Label();
            this.tiModuleInit = new System.Windows.Forms.Timer(this.components);
            this.customerTitle = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelList.SuspendLayout();
            this.panelNotice.SuspendLayout();
            this.panelVisit.SuspendLayout();
            this.visitTitlePanel.SuspendLayout();
            this.panelCustomer.SuspendLayout();
            this.customerTitlePanel.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.panelVisitList.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgList_Notice)).BeginInit();
            this.noticeTextPanel.SuspendLayout();
            this.visitGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgList_Visit)).BeginInit();
            this.visitGridTitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = LookupText.StringLookup.JuxGFhoTj(7134);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.splitContainer1.Panel1.Controls.Add(this.panelList);
            this.splitContainer1.Panel1.Controls.Add(this.panelNotice);
            this.splitContainer1.Panel1.Controls.Add(this.panelVisit);
            this.splitContainer1.Panel1.Controls.Add(this.visitTitlePanel);
            this.splitContainer1.Panel1.Controls.Add(this.panelCustomer);
            this.splitContainer1.Panel1.Controls.Add(this.customerTitlePanel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.panelVisitList);
            this.splitContainer1.Size = new System.Drawing.Size(1113, 660);
            this.splitContainer1.SplitterDistance = 247;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.noticeText);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 435);
            this.panelList.Name = LookupText.StringLookup.JuxGFhoTj(7172);
            this.panelList.Size = new System.Drawing.Size(247, 225);
            this.panelList.TabIndex = 8;
            // 
            // noticeText
            // 
            this.noticeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.noticeText.Dock = System.Windows.Forms.DockStyle.Top;
            this.noticeText.Location = new System.Drawing.Point(0, 0);
            this.noticeText.Multiline = true;
            this.noticeText.Name = LookupText.StringLookup.JuxGFhoTj(7190);
            this.noticeText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.noticeText.Size = new System.Drawing.Size(247, 225);
            this.noticeText.TabIndex = 72;
            // 
            // panelNotice
            // 
            this.panelNotice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.JuxGFhoTj(7214))));
            this.panelNotice.Controls.Add(this.noticeLabel);
            this.panelNotice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNotice.Location = new System.Drawing.Point(0, 406);
            this.panelNotice.Name = LookupText.StringLookup.JuxGFhoTj(7264);
            this.panelNotice.Size = new System.Drawing.Size(247, 29);
            this.panelNotice.TabIndex = 7;
            // 
            // noticeLabel
            // 
            this.noticeLabel.BackColor = System.Drawing.Color.Transparent;
            this.noticeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.noticeLabel.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7282), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticeLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.noticeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.noticeLabel.Location = new System.Drawing.Point(0, 0);
            this.noticeLabel.Name = LookupText.StringLookup.JuxGFhoTj(7290);
            this.noticeLabel.Size = new System.Drawing.Size(247, 26);
            this.noticeLabel.TabIndex = 1;
            this.noticeLabel.Text = LookupText.StringLookup.JuxGFhoTj(7308);
            this.noticeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelVisit
            // 
            this.panelVisit.Controls.Add(this.visitUnit3);
            this.panelVisit.Controls.Add(this.visitUnit2);
            this.panelVisit.Controls.Add(this.visitUnit1);
            this.panelVisit.Controls.Add(this.visitCount3);
            this.panelVisit.Controls.Add(this.visitCaption3);
            this.panelVisit.Controls.Add(this.visitCount2);
            this.panelVisit.Controls.Add(this.visitCaption2);
            this.panelVisit.Controls.Add(this.visitCount1);
            this.panelVisit.Controls.Add(this.visitCaption1);
            this.panelVisit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVisit.Location = new System.Drawing.Point(0, 286);
            this.panelVisit.Name = LookupText.StringLookup.JuxGFhoTj(7326);
            this.panelVisit.Size = new System.Drawing.Size(247, 120);
            this.panelVisit.TabIndex = 6;
            // 
            // visitUnit3
            // 
            this.visitUnit3.BackColor = System.Drawing.Color.Transparent;
            this.visitUnit3.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7342), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitUnit3.ForeColor = System.Drawing.Color.SteelBlue;
            this.visitUnit3.Location = new System.Drawing.Point(178, 76);
            this.visitUnit3.Name = LookupText.StringLookup.JuxGFhoTj(7350);
            this.visitUnit3.Size = new System.Drawing.Size(38, 17);
            this.visitUnit3.TabIndex = 22;
            this.visitUnit3.Text = LookupText.StringLookup.JuxGFhoTj(7368);
            this.visitUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // visitUnit2
            // 
            this.visitUnit2.BackColor = System.Drawing.Color.Transparent;
            this.visitUnit2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7374), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitUnit2.ForeColor = System.Drawing.Color.SteelBlue;
            this.visitUnit2.Location = new System.Drawing.Point(178, 47);
            this.visitUnit2.Name = LookupText.StringLookup.JuxGFhoTj(7382);
            this.visitUnit2.Size = new System.Drawing.Size(38, 17);
            this.visitUnit2.TabIndex = 21;
            this.visitUnit2.Text = LookupText.StringLookup.JuxGFhoTj(7400);
            this.visitUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // visitUnit1
            // 
            this.visitUnit1.BackColor = System.Drawing.Color.Transparent;
            this.visitUnit1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7406), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitUnit1.ForeColor = System.Drawing.Color.SteelBlue;
            this.visitUnit1.Location = new System.Drawing.Point(178, 19);
            this.visitUnit1.Name = LookupText.StringLookup.JuxGFhoTj(7414);
            this.visitUnit1.Size = new System.Drawing.Size(38, 17);
            this.visitUnit1.TabIndex = 20;
            this.visitUnit1.Text = LookupText.StringLookup.JuxGFhoTj(7432);
            this.visitUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // visitCount3
            // 
            this.visitCount3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.visitCount3.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7438), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitCount3.ForeColor = System.Drawing.Color.Purple;
            this.visitCount3.Location = new System.Drawing.Point(102, 76);
            this.visitCount3.Name = LookupText.StringLookup.JuxGFhoTj(7446);
            this.visitCount3.Size = new System.Drawing.Size(70, 17);
            this.visitCount3.TabIndex = 15;
            this.visitCount3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // visitCaption3
            // 
            this.visitCaption3.BackColor = System.Drawing.Color.Transparent;
            this.visitCaption3.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7472), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitCaption3.ForeColor = System.Drawing.Color.SteelBlue;
            this.visitCaption3.Location = new System.Drawing.Point(15, 76);
            this.visitCaption3.Name = LookupText.StringLookup.JuxGFhoTj(7480);
            this.visitCaption3.Size = new System.Drawing.Size(81, 17);
            this.visitCaption3.TabIndex = 14;
            this.visitCaption3.Text = LookupText.StringLookup.JuxGFhoTj(7498);
            this.visitCaption3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // visitCount2
            // 
            this.visitCount2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.visitCount2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7512), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitCount2.ForeColor = System.Drawing.Color.Purple;
            this.visitCount2.Location = new System.Drawing.Point(102, 47);
            this.visitCount2.Name = LookupText.StringLookup.JuxGFhoTj(7520);
            this.visitCount2.Size = new System.Drawing.Size(70, 17);
            this.visitCount2.TabIndex = 13;
            this.visitCount2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // visitCaption2
            // 
            this.visitCaption2.BackColor = System.Drawing.Color.Transparent;
            this.visitCaption2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7548), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitCaption2.ForeColor = System.Drawing.Color.SteelBlue;
            this.visitCaption2.Location = new System.Drawing.Point(15, 47);
            this.visitCaption2.Name = LookupText.StringLookup.JuxGFhoTj(7556);
            this.visitCaption2.Size = new System.Drawing.Size(81, 17);
            this.visitCaption2.TabIndex = 12;
            this.visitCaption2.Text = LookupText.StringLookup.JuxGFhoTj(7574);
            this.visitCaption2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // visitCount1
            // 
            this.visitCount1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.visitCount1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7588), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitCount1.ForeColor = System.Drawing.Color.Purple;
            this.visitCount1.Location = new System.Drawing.Point(102, 19);
            this.visitCount1.Name = LookupText.StringLookup.JuxGFhoTj(7596);
            this.visitCount1.Size = new System.Drawing.Size(70, 17);
            this.visitCount1.TabIndex = 9;
            this.visitCount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // visitCaption1
            // 
            this.visitCaption1.BackColor = System.Drawing.Color.Transparent;
            this.visitCaption1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7622), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitCaption1.ForeColor = System.Drawing.Color.SteelBlue;
            this.visitCaption1.Location = new System.Drawing.Point(15, 19);
            this.visitCaption1.Name = LookupText.StringLookup.JuxGFhoTj(7630);
            this.visitCaption1.Size = new System.Drawing.Size(81, 17);
            this.visitCaption1.TabIndex = 8;
            this.visitCaption1.Text = LookupText.StringLookup.JuxGFhoTj(7648);
            this.visitCaption1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // visitTitlePanel
            // 
            this.visitTitlePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.JuxGFhoTj(7662))));
            this.visitTitlePanel.Controls.Add(this.visitTitle);
            this.visitTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.visitTitlePanel.Location = new System.Drawing.Point(0, 257);
            this.visitTitlePanel.Name = LookupText.StringLookup.JuxGFhoTj(7712);
            this.visitTitlePanel.Size = new System.Drawing.Size(247, 29);
            this.visitTitlePanel.TabIndex = 5;
            // 
            // visitTitle
            // 
            this.visitTitle.BackColor = System.Drawing.Color.Transparent;
            this.visitTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.visitTitle.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7730), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.visitTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.visitTitle.Location = new System.Drawing.Point(0, 0);
            this.visitTitle.Name = LookupText.StringLookup.JuxGFhoTj(7738);
            this.visitTitle.Size = new System.Drawing.Size(247, 26);
            this.visitTitle.TabIndex = 1;
            this.visitTitle.Text = LookupText.StringLookup.JuxGFhoTj(7756);
            this.visitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCustomer
            // 
            this.panelCustomer.Controls.Add(this.dealUnit2);
            this.panelCustomer.Controls.Add(this.dealCount2);
            this.panelCustomer.Controls.Add(this.dealUnit1);
            this.panelCustomer.Controls.Add(this.dealCount1);
            this.panelCustomer.Controls.Add(this.dealCaption);
            this.panelCustomer.Controls.Add(this.customerUnit4);
            this.panelCustomer.Controls.Add(this.customerUnit5);
            this.panelCustomer.Controls.Add(this.customerUnit3);
            this.panelCustomer.Controls.Add(this.customerUnit2);
            this.panelCustomer.Controls.Add(this.customerUnit1);
            this.panelCustomer.Controls.Add(this.customerCount5);
            this.panelCustomer.Controls.Add(this.customerCount4);
            this.panelCustomer.Controls.Add(this.customerCaption4);
            this.panelCustomer.Controls.Add(this.customerCaption5);
            this.panelCustomer.Controls.Add(this.customerCount3);
            this.panelCustomer.Controls.Add(this.customerCaption3);
            this.panelCustomer.Controls.Add(this.customerCount2);
            this.panelCustomer.Controls.Add(this.customerCaption2);
            this.panelCustomer.Controls.Add(this.customerCount1);
            this.panelCustomer.Controls.Add(this.customerCaption1);
            this.panelCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCustomer.Location = new System.Drawing.Point(0, 29);
            this.panelCustomer.Name = LookupText.StringLookup.JuxGFhoTj(7774);
            this.panelCustomer.Size = new System.Drawing.Size(247, 228);
            this.panelCustomer.TabIndex = 4;
            // 
            // dealUnit2
            // 
            this.dealUnit2.BackColor = System.Drawing.Color.Transparent;
            this.dealUnit2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7790), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dealUnit2.ForeColor = System.Drawing.Color.Purple;
            this.dealUnit2.Location = new System.Drawing.Point(179, 187);
            this.dealUnit2.Name = LookupText.StringLookup.JuxGFhoTj(7798);
            this.dealUnit2.Size = new System.Drawing.Size(38, 17);
            this.dealUnit2.TabIndex = 29;
            this.dealUnit2.Text = LookupText.StringLookup.JuxGFhoTj(7816);
            this.dealUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dealCount2
            // 
            this.dealCount2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dealCount2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7822), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dealCount2.ForeColor = System.Drawing.Color.Purple;
            this.dealCount2.Location = new System.Drawing.Point(103, 187);
            this.dealCount2.Name = LookupText.StringLookup.JuxGFhoTj(7830);
            this.dealCount2.Size = new System.Drawing.Size(70, 17);
            this.dealCount2.TabIndex = 28;
            this.dealCount2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dealUnit1
            // 
            this.dealUnit1.BackColor = System.Drawing.Color.Transparent;
            this.dealUnit1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7844), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dealUnit1.ForeColor = System.Drawing.Color.Purple;
            this.dealUnit1.Location = new System.Drawing.Point(179, 160);
            this.dealUnit1.Name = LookupText.StringLookup.JuxGFhoTj(7852);
            this.dealUnit1.Size = new System.Drawing.Size(38, 17);
            this.dealUnit1.TabIndex = 27;
            this.dealUnit1.Text = LookupText.StringLookup.JuxGFhoTj(7868);
            this.dealUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dealCount1
            // 
            this.dealCount1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dealCount1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7874), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dealCount1.ForeColor = System.Drawing.Color.Purple;
            this.dealCount1.Location = new System.Drawing.Point(103, 160);
            this.dealCount1.Name = LookupText.StringLookup.JuxGFhoTj(7882);
            this.dealCount1.Size = new System.Drawing.Size(70, 17);
            this.dealCount1.TabIndex = 26;
            this.dealCount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dealCaption
            // 
            this.dealCaption.BackColor = System.Drawing.Color.Transparent;
            this.dealCaption.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7896), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dealCaption.ForeColor = System.Drawing.Color.Purple;
            this.dealCaption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dealCaption.Location = new System.Drawing.Point(6, 160);
            this.dealCaption.Name = LookupText.StringLookup.JuxGFhoTj(7904);
            this.dealCaption.Size = new System.Drawing.Size(91, 17);
            this.dealCaption.TabIndex = 25;
            this.dealCaption.Text = LookupText.StringLookup.JuxGFhoTj(7922);
            this.dealCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerUnit4
            // 
            this.customerUnit4.BackColor = System.Drawing.Color.Transparent;
            this.customerUnit4.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7936), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerUnit4.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerUnit4.Location = new System.Drawing.Point(180, 105);
            this.customerUnit4.Name = LookupText.StringLookup.JuxGFhoTj(7944);
            this.customerUnit4.Size = new System.Drawing.Size(38, 17);
            this.customerUnit4.TabIndex = 24;
            this.customerUnit4.Text = LookupText.StringLookup.JuxGFhoTj(7960);
            this.customerUnit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customerUnit5
            // 
            this.customerUnit5.BackColor = System.Drawing.Color.Transparent;
            this.customerUnit5.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7966), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerUnit5.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerUnit5.Location = new System.Drawing.Point(180, 133);
            this.customerUnit5.Name = LookupText.StringLookup.JuxGFhoTj(7974);
            this.customerUnit5.Size = new System.Drawing.Size(38, 17);
            this.customerUnit5.TabIndex = 23;
            this.customerUnit5.Text = LookupText.StringLookup.JuxGFhoTj(7990);
            this.customerUnit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customerUnit3
            // 
            this.customerUnit3.BackColor = System.Drawing.Color.Transparent;
            this.customerUnit3.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(7996), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerUnit3.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerUnit3.Location = new System.Drawing.Point(180, 76);
            this.customerUnit3.Name = LookupText.StringLookup.JuxGFhoTj(8004);
            this.customerUnit3.Size = new System.Drawing.Size(38, 17);
            this.customerUnit3.TabIndex = 22;
            this.customerUnit3.Text = LookupText.StringLookup.JuxGFhoTj(8020);
            this.customerUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customerUnit2
            // 
            this.customerUnit2.BackColor = System.Drawing.Color.Transparent;
            this.customerUnit2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8026), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerUnit2.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerUnit2.Location = new System.Drawing.Point(180, 47);
            this.customerUnit2.Name = LookupText.StringLookup.JuxGFhoTj(8034);
            this.customerUnit2.Size = new System.Drawing.Size(38, 17);
            this.customerUnit2.TabIndex = 21;
            this.customerUnit2.Text = LookupText.StringLookup.JuxGFhoTj(8050);
            this.customerUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customerUnit1
            // 
            this.customerUnit1.BackColor = System.Drawing.Color.Transparent;
            this.customerUnit1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8056), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerUnit1.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerUnit1.Location = new System.Drawing.Point(180, 19);
            this.customerUnit1.Name = LookupText.StringLookup.JuxGFhoTj(8064);
            this.customerUnit1.Size = new System.Drawing.Size(38, 17);
            this.customerUnit1.TabIndex = 20;
            this.customerUnit1.Text = LookupText.StringLookup.JuxGFhoTj(8080);
            this.customerUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customerCount5
            // 
            this.customerCount5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customerCount5.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8086), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCount5.ForeColor = System.Drawing.Color.Purple;
            this.customerCount5.Location = new System.Drawing.Point(104, 133);
            this.customerCount5.Name = LookupText.StringLookup.JuxGFhoTj(8094);
            this.customerCount5.Size = new System.Drawing.Size(70, 17);
            this.customerCount5.TabIndex = 19;
            this.customerCount5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customerCount4
            // 
            this.customerCount4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customerCount4.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8126), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCount4.ForeColor = System.Drawing.Color.Purple;
            this.customerCount4.Location = new System.Drawing.Point(104, 105);
            this.customerCount4.Name = LookupText.StringLookup.JuxGFhoTj(8134);
            this.customerCount4.Size = new System.Drawing.Size(70, 17);
            this.customerCount4.TabIndex = 18;
            this.customerCount4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customerCaption4
            // 
            this.customerCaption4.BackColor = System.Drawing.Color.Transparent;
            this.customerCaption4.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8172), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCaption4.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerCaption4.Location = new System.Drawing.Point(17, 105);
            this.customerCaption4.Name = LookupText.StringLookup.JuxGFhoTj(8180);
            this.customerCaption4.Size = new System.Drawing.Size(81, 17);
            this.customerCaption4.TabIndex = 17;
            this.customerCaption4.Text = LookupText.StringLookup.JuxGFhoTj(8220);
            this.customerCaption4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerCaption5
            // 
            this.customerCaption5.BackColor = System.Drawing.Color.Transparent;
            this.customerCaption5.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8234), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCaption5.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerCaption5.Location = new System.Drawing.Point(17, 133);
            this.customerCaption5.Name = LookupText.StringLookup.JuxGFhoTj(8242);
            this.customerCaption5.Size = new System.Drawing.Size(81, 17);
            this.customerCaption5.TabIndex = 16;
            this.customerCaption5.Text = LookupText.StringLookup.JuxGFhoTj(8276);
            this.customerCaption5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerCount3
            // 
            this.customerCount3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customerCount3.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8290), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCount3.ForeColor = System.Drawing.Color.Purple;
            this.customerCount3.Location = new System.Drawing.Point(104, 76);
            this.customerCount3.Name = LookupText.StringLookup.JuxGFhoTj(8298);
            this.customerCount3.Size = new System.Drawing.Size(70, 17);
            this.customerCount3.TabIndex = 15;
            this.customerCount3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customerCaption3
            // 
            this.customerCaption3.BackColor = System.Drawing.Color.Transparent;
            this.customerCaption3.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8334), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCaption3.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerCaption3.Location = new System.Drawing.Point(17, 76);
            this.customerCaption3.Name = LookupText.StringLookup.JuxGFhoTj(8342);
            this.customerCaption3.Size = new System.Drawing.Size(81, 17);
            this.customerCaption3.TabIndex = 14;
            this.customerCaption3.Text = LookupText.StringLookup.JuxGFhoTj(8380);
            this.customerCaption3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerCount2
            // 
            this.customerCount2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customerCount2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8394), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCount2.ForeColor = System.Drawing.Color.Purple;
            this.customerCount2.Location = new System.Drawing.Point(104, 47);
            this.customerCount2.Name = LookupText.StringLookup.JuxGFhoTj(8402);
            this.customerCount2.Size = new System.Drawing.Size(70, 17);
            this.customerCount2.TabIndex = 13;
            this.customerCount2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customerCaption2
            // 
            this.customerCaption2.BackColor = System.Drawing.Color.Transparent;
            this.customerCaption2.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8444), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCaption2.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerCaption2.Location = new System.Drawing.Point(17, 47);
            this.customerCaption2.Name = LookupText.StringLookup.JuxGFhoTj(8452);
            this.customerCaption2.Size = new System.Drawing.Size(81, 17);
            this.customerCaption2.TabIndex = 12;
            this.customerCaption2.Text = LookupText.StringLookup.JuxGFhoTj(8496);
            this.customerCaption2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerCount1
            // 
            this.customerCount1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customerCount1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8510), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCount1.ForeColor = System.Drawing.Color.Purple;
            this.customerCount1.Location = new System.Drawing.Point(104, 19);
            this.customerCount1.Name = LookupText.StringLookup.JuxGFhoTj(8518);
            this.customerCount1.Size = new System.Drawing.Size(70, 17);
            this.customerCount1.TabIndex = 9;
            this.customerCount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customerCaption1
            // 
            this.customerCaption1.BackColor = System.Drawing.Color.Transparent;
            this.customerCaption1.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8554), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerCaption1.ForeColor = System.Drawing.Color.SteelBlue;
            this.customerCaption1.Location = new System.Drawing.Point(17, 19);
            this.customerCaption1.Name = LookupText.StringLookup.JuxGFhoTj(8562);
            this.customerCaption1.Size = new System.Drawing.Size(81, 17);
            this.customerCaption1.TabIndex = 8;
            this.customerCaption1.Text = LookupText.StringLookup.JuxGFhoTj(8600);
            this.customerCaption1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerTitlePanel
            // 
            this.customerTitlePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.JuxGFhoTj(8614))));
            this.customerTitlePanel.Controls.Add(this.customerTitle);
            this.customerTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.customerTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.customerTitlePanel.Name = LookupText.StringLookup.JuxGFhoTj(8662);
            this.customerTitlePanel.Size = new System.Drawing.Size(247, 29);
            this.customerTitlePanel.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.picMain);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 23);
            this.panel5.Name = LookupText.StringLookup.JuxGFhoTj(8678);
            this.panel5.Size = new System.Drawing.Size(593, 637);
            this.panel5.TabIndex = 14;
            // 
            // picMain
            // 
            this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMain.Location = new System.Drawing.Point(0, 0);
            this.picMain.Name = LookupText.StringLookup.JuxGFhoTj(8704);
            this.picMain.Size = new System.Drawing.Size(593, 637);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMain.TabIndex = 2;
            this.picMain.TabStop = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = LookupText.StringLookup.JuxGFhoTj(8730);
            this.label1.Size = new System.Drawing.Size(593, 23);
            this.label1.TabIndex = 4;
            this.label1.Visible = false;
            // 
            // panelVisitList
            // 
            this.panelVisitList.Controls.Add(this.panel6);
            this.panelVisitList.Controls.Add(this.panelSpacer);
            this.panelVisitList.Controls.Add(this.visitGridPanel);
            this.panelVisitList.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelVisitList.Location = new System.Drawing.Point(593, 0);
            this.panelVisitList.Name = LookupText.StringLookup.JuxGFhoTj(8746);
            this.panelVisitList.Size = new System.Drawing.Size(269, 660);
            this.panelVisitList.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgList_Notice);
            this.panel6.Controls.Add(this.noticeTextPanel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = LookupText.StringLookup.JuxGFhoTj(8762);
            this.panel6.Size = new System.Drawing.Size(269, 354);
            this.panel6.TabIndex = 6;
            // 
            // dgList_Notice
            // 
            this.dgList_Notice.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgList_Notice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgList_Notice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgList_Notice.Location = new System.Drawing.Point(0, 29);
            this.dgList_Notice.Name = LookupText.StringLookup.JuxGFhoTj(8778);
            this.dgList_Notice.RowTemplate.Height = 23;
            this.dgList_Notice.Size = new System.Drawing.Size(269, 325);
            this.dgList_Notice.TabIndex = 4;
            this.dgList_Notice.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgList_RowPostPaint);
            this.dgList_Notice.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgList_Notice_CellContentDoubleClick);
            this.dgList_Notice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgList_Notice_CellClick);
            // 
            // noticeTextPanel
            // 
            this.noticeTextPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.JuxGFhoTj(8802))));
            this.noticeTextPanel.Controls.Add(this.noticeTitle);
            this.noticeTextPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.noticeTextPanel.Location = new System.Drawing.Point(0, 0);
            this.noticeTextPanel.Name = LookupText.StringLookup.JuxGFhoTj(8850);
            this.noticeTextPanel.Size = new System.Drawing.Size(269, 29);
            this.noticeTextPanel.TabIndex = 3;
            // 
            // noticeTitle
            // 
            this.noticeTitle.BackColor = System.Drawing.Color.Transparent;
            this.noticeTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.noticeTitle.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(8866), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticeTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.noticeTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.noticeTitle.Location = new System.Drawing.Point(0, 0);
            this.noticeTitle.Name = LookupText.StringLookup.JuxGFhoTj(8874);
            this.noticeTitle.Size = new System.Drawing.Size(269, 29);
            this.noticeTitle.TabIndex = 1;
            this.noticeTitle.Text = LookupText.StringLookup.JuxGFhoTj(8890);
            this.noticeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSpacer
            // 
            this.panelSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSpacer.Location = new System.Drawing.Point(0, 354);
            this.panelSpacer.Name = LookupText.StringLookup.JuxGFhoTj(8914);
            this.panelSpacer.Size = new System.Drawing.Size(269, 12);
            this.panelSpacer.TabIndex = 5;
            // 
            // visitGridPanel
            // 
            this.visitGridPanel.Controls.Add(this.dgList_Visit);
            this.visitGridPanel.Controls.Add(this.visitGridTitlePanel);
            this.visitGridPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.visitGridPanel.Location = new System.Drawing.Point(0, 366);
            this.visitGridPanel.Name = LookupText.StringLookup.JuxGFhoTj(8930);
            this.visitGridPanel.Size = new System.Drawing.Size(269, 294);
            this.visitGridPanel.TabIndex = 5;
            // 
            // dgList_Visit
            // 
            this.dgList_Visit.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgList_Visit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgList_Visit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgList_Visit.Location = new System.Drawing.Point(0, 29);
            this.dgList_Visit.Name = LookupText.StringLookup.JuxGFhoTj(8946);
            this.dgList_Visit.RowTemplate.Height = 23;
            this.dgList_Visit.Size = new System.Drawing.Size(269, 265);
            this.dgList_Visit.TabIndex = 4;
            this.dgList_Visit.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShowCustomer);
            this.dgList_Visit.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgList_RowPostPaint);
            this.dgList_Visit.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgList_Visit_CellClick);
            // 
            // visitGridTitlePanel
            // 
            this.visitGridTitlePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.JuxGFhoTj(8964))));
            this.visitGridTitlePanel.Controls.Add(this.visitGridTitle);
            this.visitGridTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.visitGridTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.visitGridTitlePanel.Name = LookupText.StringLookup.JuxGFhoTj(9012);
            this.visitGridTitlePanel.Size = new System.Drawing.Size(269, 29);
            this.visitGridTitlePanel.TabIndex = 3;
            // 
            // visitGridTitle
            // 
            this.visitGridTitle.BackColor = System.Drawing.Color.Transparent;
            this.visitGridTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.visitGridTitle.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(9028), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.visitGridTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.visitGridTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.visitGridTitle.Location = new System.Drawing.Point(0, 0);
            this.visitGridTitle.Name = LookupText.StringLookup.JuxGFhoTj(9036);
            this.visitGridTitle.Size = new System.Drawing.Size(269, 26);
            this.visitGridTitle.TabIndex = 1;
            this.visitGridTitle.Text = LookupText.StringLookup.JuxGFhoTj(9052);
            this.visitGridTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tiModuleInit
            // 
            this.tiModuleInit.Tick += new System.EventHandler(this.tiModuleInit_Tick);
            // 
            // customerTitle
            // 
            this.customerTitle.BackColor = System.Drawing.Color.Transparent;
            this.customerTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.customerTitle.Font = new System.Drawing.Font(LookupText.StringLookup.JuxGFhoTj(9076), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.customerTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customerTitle.Location = new System.Drawing.Point(0, 0);
            this.customerTitle.Name = LookupText.StringLookup.JuxGFhoTj(9084);
            this.customerTitle.Size = new System.Drawing.Size(247, 26);
            this.customerTitle.TabIndex = 1;
            this.customerTitle.Text = LookupText.StringLookup.JuxGFhoTj(9100);
            this.customerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCKHIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = LookupText.StringLookup.JuxGFhoTj(9118);
            this.Size = new System.Drawing.Size(1113, 660);
            this.Load += new System.EventHandler(this.UCKHIndex_Load);
            this.SizeChanged += new System.EventHandler(this.UCKHIndex_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelList.PerformLayout();
            this.panelNotice.ResumeLayout(false);
            this.panelVisit.ResumeLayout(false);
            this.visitTitlePanel.ResumeLayout(false);
            this.panelCustomer.ResumeLayout(false);
            this.customerTitlePanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.panelVisitList.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgList_Notice)).EndInit();
            this.noticeTextPanel.ResumeLayout(false);
            this.visitGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgList_Visit)).EndInit();
            this.visitGridTitlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
