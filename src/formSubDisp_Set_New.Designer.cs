using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
namespace JALLEZA
{
	public class formSubDisp_Set_New : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        //Form は 'Windows フォーム デザイナ' が変更するのに必要です。
        //'Windows フォーム デザイナ' を使用して変更できます。
        //コード エディタを使っては変更しないでください。
		internal System.Windows.Forms.MenuStrip MenuStrip1;
		internal System.Windows.Forms.ToolStripMenuItem FileFToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem PrintPToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem EndOfTheSettingScreenEToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem UserUToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem UnittounitSettingValueCopyJToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem SettingValueCopyOnTheScreenCToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem SettingValueSaveLoadFToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem OneUnitYToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem UnitsAToolStripMenuItem1;
		internal System.Windows.Forms.ToolStripMenuItem SendingAndReceivingOfTheSettingValueGToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.Timer tmRefresh;
        internal System.Windows.Forms.Timer tm3s;
		internal System.Windows.Forms.Label lblReadStatus;
        internal System.Windows.Forms.Label lblmError;
		private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnOtherDisplay;
        private System.Windows.Forms.Splitter splitter1;
        internal System.Windows.Forms.GroupBox grbOtherSet;
        private System.Windows.Forms.Splitter splitter2;
        internal System.Windows.Forms.TabControl tabPattern;
        internal System.Windows.Forms.Label cmbKikiName;
        internal System.Windows.Forms.ComboBox cmbKiki;
        internal System.Windows.Forms.GroupBox grbOther1;
        internal System.Windows.Forms.ComboBox cmbcomspeed;
        internal System.Windows.Forms.Label lblcomspeedName;
        internal System.Windows.Forms.Label lblcomnumberName;
        internal System.Windows.Forms.ComboBox cmbprotocol;
        internal System.Windows.Forms.Label lblprotocolName;
        internal System.Windows.Forms.ComboBox cmbcomdata;
        internal System.Windows.Forms.Label lblcomdataName;
        internal System.Windows.Forms.ComboBox cmbstop;
        internal System.Windows.Forms.Label lblstopName;
        internal System.Windows.Forms.Label lblsendwaitName;
        internal System.Windows.Forms.Label txtsendwait;
        internal System.Windows.Forms.Label txtcomnumber;
        internal System.Windows.Forms.GroupBox grbSelectChan;
        internal System.Windows.Forms.Label lblErrDisp;
        private System.Windows.Forms.Panel pnlKikiError;
        private System.Windows.Forms.Button btnKikiError;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblKikiError;
        internal System.Windows.Forms.Label lbl2;
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSubDisp_Set_New));
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EndOfTheSettingScreenEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UnittounitSettingValueCopyJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingValueCopyOnTheScreenCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingValueSaveLoadFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OneUnitYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UnitsAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            this.tm3s = new System.Windows.Forms.Timer(this.components);
            this.lblReadStatus = new System.Windows.Forms.Label();
            this.lblmError = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnOtherDisplay = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grbOtherSet = new System.Windows.Forms.GroupBox();
            this.grbSelectChan = new System.Windows.Forms.GroupBox();
            this.cmbKikiName = new System.Windows.Forms.Label();
            this.cmbKiki = new System.Windows.Forms.ComboBox();
            this.grbOther1 = new System.Windows.Forms.GroupBox();
            this.pnlKikiError = new System.Windows.Forms.Panel();
            this.btnKikiError = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblKikiError = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblErrDisp = new System.Windows.Forms.Label();
            this.txtsendwait = new System.Windows.Forms.Label();
            this.txtcomnumber = new System.Windows.Forms.Label();
            this.cmbstop = new System.Windows.Forms.ComboBox();
            this.lblstopName = new System.Windows.Forms.Label();
            this.lblsendwaitName = new System.Windows.Forms.Label();
            this.cmbcomdata = new System.Windows.Forms.ComboBox();
            this.lblcomdataName = new System.Windows.Forms.Label();
            this.cmbcomspeed = new System.Windows.Forms.ComboBox();
            this.lblcomspeedName = new System.Windows.Forms.Label();
            this.lblcomnumberName = new System.Windows.Forms.Label();
            this.cmbprotocol = new System.Windows.Forms.ComboBox();
            this.lblprotocolName = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tabPattern = new System.Windows.Forms.TabControl();
            this.MenuStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grbOtherSet.SuspendLayout();
            this.grbSelectChan.SuspendLayout();
            this.grbOther1.SuspendLayout();
            this.pnlKikiError.SuspendLayout();
            this.tabPattern.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileFToolStripMenuItem,
            this.UserUToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Padding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.MenuStrip1.Size = new System.Drawing.Size(808, 28);
            this.MenuStrip1.TabIndex = 79;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FileFToolStripMenuItem
            // 
            this.FileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintPToolStripMenuItem,
            this.EndOfTheSettingScreenEToolStripMenuItem});
            this.FileFToolStripMenuItem.Name = "FileFToolStripMenuItem";
            this.FileFToolStripMenuItem.Size = new System.Drawing.Size(57, 22);
            this.FileFToolStripMenuItem.Text = "File(&F)";
            // 
            // PrintPToolStripMenuItem
            // 
            this.PrintPToolStripMenuItem.Image = global::JALLEZA.Properties.Resources.Print;
            this.PrintPToolStripMenuItem.Name = "PrintPToolStripMenuItem";
            this.PrintPToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.PrintPToolStripMenuItem.Text = "Print(&P)";
            this.PrintPToolStripMenuItem.Click += new System.EventHandler(this.PrintPToolStripMenuItem_Click);
            // 
            // EndOfTheSettingScreenEToolStripMenuItem
            // 
            this.EndOfTheSettingScreenEToolStripMenuItem.Image = global::JALLEZA.Properties.Resources.exit;
            this.EndOfTheSettingScreenEToolStripMenuItem.Name = "EndOfTheSettingScreenEToolStripMenuItem";
            this.EndOfTheSettingScreenEToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.EndOfTheSettingScreenEToolStripMenuItem.Text = "End of the setting screen(&E)";
            this.EndOfTheSettingScreenEToolStripMenuItem.Click += new System.EventHandler(this.EndOfTheSettingScreenEToolStripMenuItem_Click);
            // 
            // UserUToolStripMenuItem
            // 
            this.UserUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UnittounitSettingValueCopyJToolStripMenuItem,
            this.SettingValueCopyOnTheScreenCToolStripMenuItem,
            this.SettingValueSaveLoadFToolStripMenuItem,
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem,
            this.ToolStripSeparator2});
            this.UserUToolStripMenuItem.Name = "UserUToolStripMenuItem";
            this.UserUToolStripMenuItem.Size = new System.Drawing.Size(66, 22);
            this.UserUToolStripMenuItem.Text = "User(&U)";
            // 
            // UnittounitSettingValueCopyJToolStripMenuItem
            // 
            this.UnittounitSettingValueCopyJToolStripMenuItem.Image = global::JALLEZA.Properties.Resources.Copy;
            this.UnittounitSettingValueCopyJToolStripMenuItem.Name = "UnittounitSettingValueCopyJToolStripMenuItem";
            this.UnittounitSettingValueCopyJToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.UnittounitSettingValueCopyJToolStripMenuItem.Text = "Unit-to-unit setting value copy(&J)";
            this.UnittounitSettingValueCopyJToolStripMenuItem.Click += new System.EventHandler(this.UnittounitSettingValueCopyJToolStripMenuItem_Click);
            // 
            // SettingValueCopyOnTheScreenCToolStripMenuItem
            // 
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Image = global::JALLEZA.Properties.Resources.gamensetting_copy;
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Name = "SettingValueCopyOnTheScreenCToolStripMenuItem";
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Text = "Setting value copy on the screen(&C)";
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Click += new System.EventHandler(this.SettingValueCopyOnTheScreenCToolStripMenuItem_Click_1);
            // 
            // SettingValueSaveLoadFToolStripMenuItem
            // 
            this.SettingValueSaveLoadFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OneUnitYToolStripMenuItem,
            this.UnitsAToolStripMenuItem1});
            this.SettingValueSaveLoadFToolStripMenuItem.Image = global::JALLEZA.Properties.Resources.rood;
            this.SettingValueSaveLoadFToolStripMenuItem.Name = "SettingValueSaveLoadFToolStripMenuItem";
            this.SettingValueSaveLoadFToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.SettingValueSaveLoadFToolStripMenuItem.Text = "Setting value Save/Load(&F)";
            // 
            // OneUnitYToolStripMenuItem
            // 
            this.OneUnitYToolStripMenuItem.Name = "OneUnitYToolStripMenuItem";
            this.OneUnitYToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.OneUnitYToolStripMenuItem.Text = "1 unit(&Y)";
            this.OneUnitYToolStripMenuItem.Click += new System.EventHandler(this.OneUnitYToolStripMenuItem_Click_1);
            // 
            // UnitsAToolStripMenuItem1
            // 
            this.UnitsAToolStripMenuItem1.Name = "UnitsAToolStripMenuItem1";
            this.UnitsAToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.UnitsAToolStripMenuItem1.Text = "31 units(&A)";
            this.UnitsAToolStripMenuItem1.Click += new System.EventHandler(this.UnitsAToolStripMenuItem1_Click);
            // 
            // SendingAndReceivingOfTheSettingValueGToolStripMenuItem
            // 
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem.Image = global::JALLEZA.Properties.Resources.up_download;
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem.Name = "SendingAndReceivingOfTheSettingValueGToolStripMenuItem";
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem.Text = "Sending and receiving of the setting value(&G)";
            this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem.Click += new System.EventHandler(this.SendingAndReceivingOfTheSettingValueGToolStripMenuItem_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(336, 6);
            // 
            // tmRefresh
            // 
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // tm3s
            // 
            this.tm3s.Interval = 3000;
            this.tm3s.Tick += new System.EventHandler(this.tm3s_Tick);
            // 
            // lblReadStatus
            // 
            this.lblReadStatus.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            this.lblReadStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadStatus.Font = new System.Drawing.Font("Arial", 9F);
            this.lblReadStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReadStatus.Location = new System.Drawing.Point(532, 2);
            this.lblReadStatus.Name = "lblReadStatus";
            this.lblReadStatus.Size = new System.Drawing.Size(268, 21);
            this.lblReadStatus.TabIndex = 135;
            this.lblReadStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblmError
            // 
            this.lblmError.BackColor = System.Drawing.Color.Red;
            this.lblmError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblmError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblmError.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblmError.ForeColor = System.Drawing.Color.White;
            this.lblmError.ImageKey = "(なし)";
            this.lblmError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblmError.Location = new System.Drawing.Point(2, 41);
            this.lblmError.Name = "lblmError";
            this.lblmError.Size = new System.Drawing.Size(544, 74);
            this.lblmError.TabIndex = 143;
            this.lblmError.Text = "Error in the communication of THT-500 to be choosing.";
            this.lblmError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblmError.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.btnOtherDisplay);
            this.tabPage2.Controls.Add(this.splitter1);
            this.tabPage2.Controls.Add(this.grbOtherSet);
            this.tabPage2.Controls.Add(this.splitter2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(798, 442);
            this.tabPage2.TabIndex = 14;
            this.tabPage2.Text = "Attached Funtion";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnOtherDisplay
            // 
            this.btnOtherDisplay.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOtherDisplay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOtherDisplay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOtherDisplay.Location = new System.Drawing.Point(8, 9);
            this.btnOtherDisplay.Name = "btnOtherDisplay";
            this.btnOtherDisplay.Size = new System.Drawing.Size(198, 50);
            this.btnOtherDisplay.TabIndex = 12;
            this.btnOtherDisplay.Text = "Communication";
            this.btnOtherDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOtherDisplay.UseVisualStyleBackColor = true;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitter1.Location = new System.Drawing.Point(3, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(209, 434);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // grbOtherSet
            // 
            this.grbOtherSet.BackColor = System.Drawing.Color.White;
            this.grbOtherSet.Controls.Add(this.grbSelectChan);
            this.grbOtherSet.Controls.Add(this.grbOther1);
            this.grbOtherSet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbOtherSet.Location = new System.Drawing.Point(229, 9);
            this.grbOtherSet.Name = "grbOtherSet";
            this.grbOtherSet.Size = new System.Drawing.Size(558, 425);
            this.grbOtherSet.TabIndex = 18;
            this.grbOtherSet.TabStop = false;
            // 
            // grbSelectChan
            // 
            this.grbSelectChan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbSelectChan.Controls.Add(this.cmbKikiName);
            this.grbSelectChan.Controls.Add(this.cmbKiki);
            this.grbSelectChan.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbSelectChan.Location = new System.Drawing.Point(7, 16);
            this.grbSelectChan.Name = "grbSelectChan";
            this.grbSelectChan.Size = new System.Drawing.Size(546, 63);
            this.grbSelectChan.TabIndex = 23;
            this.grbSelectChan.TabStop = false;
            // 
            // cmbKikiName
            // 
            this.cmbKikiName.AutoSize = true;
            this.cmbKikiName.Font = new System.Drawing.Font("Arial", 16F);
            this.cmbKikiName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbKikiName.Location = new System.Drawing.Point(10, 21);
            this.cmbKikiName.Name = "cmbKikiName";
            this.cmbKikiName.Size = new System.Drawing.Size(150, 25);
            this.cmbKikiName.TabIndex = 24;
            this.cmbKikiName.Text = "Select channel";
            // 
            // cmbKiki
            // 
            this.cmbKiki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKiki.Font = new System.Drawing.Font("Arial", 16F);
            this.cmbKiki.FormattingEnabled = true;
            this.cmbKiki.Items.AddRange(new object[] {
            "Pattern 0",
            "Pattern 1",
            "Pattern 2",
            "Pattern 3",
            "Pattern 4",
            "Pattern 5",
            "Pattern 6",
            "Pattern 7",
            "Pattern 8",
            "Pattern 9",
            "Pattern 10",
            "Pattern 11",
            "Pattern 12",
            "Pattern 13",
            "Pattern 15",
            "Pattern 15"});
            this.cmbKiki.Location = new System.Drawing.Point(292, 16);
            this.cmbKiki.Name = "cmbKiki";
            this.cmbKiki.Size = new System.Drawing.Size(229, 32);
            this.cmbKiki.TabIndex = 23;
            this.cmbKiki.SelectedIndexChanged += new System.EventHandler(this.PT_cmbName_SelectedIndexChanged);
            // 
            // grbOther1
            // 
            this.grbOther1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbOther1.Controls.Add(this.pnlKikiError);
            this.grbOther1.Controls.Add(this.lblErrDisp);
            this.grbOther1.Controls.Add(this.lblmError);
            this.grbOther1.Controls.Add(this.txtsendwait);
            this.grbOther1.Controls.Add(this.txtcomnumber);
            this.grbOther1.Controls.Add(this.cmbstop);
            this.grbOther1.Controls.Add(this.lblstopName);
            this.grbOther1.Controls.Add(this.lblsendwaitName);
            this.grbOther1.Controls.Add(this.cmbcomdata);
            this.grbOther1.Controls.Add(this.lblcomdataName);
            this.grbOther1.Controls.Add(this.cmbcomspeed);
            this.grbOther1.Controls.Add(this.lblcomspeedName);
            this.grbOther1.Controls.Add(this.lblcomnumberName);
            this.grbOther1.Controls.Add(this.cmbprotocol);
            this.grbOther1.Controls.Add(this.lblprotocolName);
            this.grbOther1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbOther1.Location = new System.Drawing.Point(7, 85);
            this.grbOther1.Name = "grbOther1";
            this.grbOther1.Size = new System.Drawing.Size(546, 334);
            this.grbOther1.TabIndex = 22;
            this.grbOther1.TabStop = false;
            // 
            // pnlKikiError
            // 
            this.pnlKikiError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlKikiError.Controls.Add(this.btnKikiError);
            this.pnlKikiError.Controls.Add(this.label1);
            this.pnlKikiError.Controls.Add(this.lblKikiError);
            this.pnlKikiError.Controls.Add(this.lbl2);
            this.pnlKikiError.Location = new System.Drawing.Point(6, 118);
            this.pnlKikiError.Name = "pnlKikiError";
            this.pnlKikiError.Size = new System.Drawing.Size(534, 88);
            this.pnlKikiError.TabIndex = 157;
            this.pnlKikiError.Visible = false;
            // 
            // btnKikiError
            // 
            this.btnKikiError.Location = new System.Drawing.Point(215, 51);
            this.btnKikiError.Name = "btnKikiError";
            this.btnKikiError.Size = new System.Drawing.Size(92, 32);
            this.btnKikiError.TabIndex = 145;
            this.btnKikiError.Text = "OK";
            this.btnKikiError.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImageKey = "(なし)";
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(9, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(506, 22);
            this.label1.TabIndex = 144;
            this.label1.Text = "Error in the instrument number of THT-500 to be choosing.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Visible = false;
            // 
            // lblKikiError
            // 
            this.lblKikiError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblKikiError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblKikiError.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKikiError.ForeColor = System.Drawing.Color.Black;
            this.lblKikiError.ImageKey = "(なし)";
            this.lblKikiError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKikiError.Location = new System.Drawing.Point(312, 26);
            this.lblKikiError.Name = "lblKikiError";
            this.lblKikiError.Size = new System.Drawing.Size(70, 22);
            this.lblKikiError.TabIndex = 144;
            this.lblKikiError.Text = "1";
            this.lblKikiError.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblKikiError.Visible = false;
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.ForeColor = System.Drawing.Color.Black;
            this.lbl2.ImageKey = "(なし)";
            this.lbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl2.Location = new System.Drawing.Point(16, 26);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(287, 22);
            this.lbl2.TabIndex = 144;
            this.lbl2.Text = "instrument number is changed to ";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl2.Visible = false;
            // 
            // lblErrDisp
            // 
            this.lblErrDisp.BackColor = System.Drawing.Color.Red;
            this.lblErrDisp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErrDisp.Font = new System.Drawing.Font("Arial", 15.75F);
            this.lblErrDisp.ForeColor = System.Drawing.Color.White;
            this.lblErrDisp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErrDisp.Location = new System.Drawing.Point(121, 0);
            this.lblErrDisp.Name = "lblErrDisp";
            this.lblErrDisp.Size = new System.Drawing.Size(311, 39);
            this.lblErrDisp.TabIndex = 156;
            this.lblErrDisp.Text = "Communication error";
            this.lblErrDisp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrDisp.Visible = false;
            // 
            // txtsendwait
            // 
            this.txtsendwait.BackColor = System.Drawing.Color.White;
            this.txtsendwait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtsendwait.Font = new System.Drawing.Font("Arial", 12F);
            this.txtsendwait.ImageKey = "(none)";
            this.txtsendwait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtsendwait.Location = new System.Drawing.Point(292, 227);
            this.txtsendwait.Name = "txtsendwait";
            this.txtsendwait.Size = new System.Drawing.Size(229, 21);
            this.txtsendwait.TabIndex = 155;
            this.txtsendwait.Text = "10";
            this.txtsendwait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtcomnumber
            // 
            this.txtcomnumber.BackColor = System.Drawing.Color.White;
            this.txtcomnumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtcomnumber.Font = new System.Drawing.Font("Arial", 12F);
            this.txtcomnumber.ImageKey = "(none)";
            this.txtcomnumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtcomnumber.Location = new System.Drawing.Point(292, 70);
            this.txtcomnumber.Name = "txtcomnumber";
            this.txtcomnumber.Size = new System.Drawing.Size(229, 21);
            this.txtcomnumber.TabIndex = 154;
            this.txtcomnumber.Text = "0";
            this.txtcomnumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbstop
            // 
            this.cmbstop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstop.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbstop.FormattingEnabled = true;
            this.cmbstop.Items.AddRange(new object[] {
            "1 bit",
            "2 bit"});
            this.cmbstop.Location = new System.Drawing.Point(292, 186);
            this.cmbstop.Name = "cmbstop";
            this.cmbstop.Size = new System.Drawing.Size(229, 26);
            this.cmbstop.TabIndex = 153;
            // 
            // lblstopName
            // 
            this.lblstopName.AutoSize = true;
            this.lblstopName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblstopName.ImageKey = "(none)";
            this.lblstopName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblstopName.Location = new System.Drawing.Point(10, 191);
            this.lblstopName.Name = "lblstopName";
            this.lblstopName.Size = new System.Drawing.Size(62, 18);
            this.lblstopName.TabIndex = 152;
            this.lblstopName.Text = "Stop bit";
            // 
            // lblsendwaitName
            // 
            this.lblsendwaitName.AutoSize = true;
            this.lblsendwaitName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblsendwaitName.ImageKey = "(none)";
            this.lblsendwaitName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblsendwaitName.Location = new System.Drawing.Point(10, 227);
            this.lblsendwaitName.Name = "lblsendwaitName";
            this.lblsendwaitName.Size = new System.Drawing.Size(77, 18);
            this.lblsendwaitName.TabIndex = 150;
            this.lblsendwaitName.Text = "Send wait";
            // 
            // cmbcomdata
            // 
            this.cmbcomdata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcomdata.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbcomdata.FormattingEnabled = true;
            this.cmbcomdata.Items.AddRange(new object[] {
            "8 none",
            "7 none",
            "8 even",
            "7 even",
            "8 odd",
            "7 odd"});
            this.cmbcomdata.Location = new System.Drawing.Point(292, 146);
            this.cmbcomdata.Name = "cmbcomdata";
            this.cmbcomdata.Size = new System.Drawing.Size(229, 26);
            this.cmbcomdata.TabIndex = 149;
            // 
            // lblcomdataName
            // 
            this.lblcomdataName.AutoSize = true;
            this.lblcomdataName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblcomdataName.ImageKey = "(none)";
            this.lblcomdataName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblcomdataName.Location = new System.Drawing.Point(10, 151);
            this.lblcomdataName.Name = "lblcomdataName";
            this.lblcomdataName.Size = new System.Drawing.Size(107, 18);
            this.lblcomdataName.TabIndex = 148;
            this.lblcomdataName.Text = "Data bit/Parity";
            // 
            // cmbcomspeed
            // 
            this.cmbcomspeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcomspeed.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbcomspeed.FormattingEnabled = true;
            this.cmbcomspeed.Items.AddRange(new object[] {
            "9600bps",
            "19200bps",
            "38400bps"});
            this.cmbcomspeed.Location = new System.Drawing.Point(292, 106);
            this.cmbcomspeed.Name = "cmbcomspeed";
            this.cmbcomspeed.Size = new System.Drawing.Size(229, 26);
            this.cmbcomspeed.TabIndex = 147;
            // 
            // lblcomspeedName
            // 
            this.lblcomspeedName.AutoSize = true;
            this.lblcomspeedName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblcomspeedName.ImageKey = "(none)";
            this.lblcomspeedName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblcomspeedName.Location = new System.Drawing.Point(10, 111);
            this.lblcomspeedName.Name = "lblcomspeedName";
            this.lblcomspeedName.Size = new System.Drawing.Size(165, 18);
            this.lblcomspeedName.TabIndex = 146;
            this.lblcomspeedName.Text = "Communication speed";
            // 
            // lblcomnumberName
            // 
            this.lblcomnumberName.AutoSize = true;
            this.lblcomnumberName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblcomnumberName.ImageKey = "(none)";
            this.lblcomnumberName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblcomnumberName.Location = new System.Drawing.Point(10, 72);
            this.lblcomnumberName.Name = "lblcomnumberName";
            this.lblcomnumberName.Size = new System.Drawing.Size(134, 18);
            this.lblcomnumberName.TabIndex = 144;
            this.lblcomnumberName.Text = "Instrument number";
            // 
            // cmbprotocol
            // 
            this.cmbprotocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprotocol.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbprotocol.FormattingEnabled = true;
            this.cmbprotocol.Items.AddRange(new object[] {
            "Shinko protocol",
            "Modbus ASCII",
            "Modbus RTU"});
            this.cmbprotocol.Location = new System.Drawing.Point(292, 29);
            this.cmbprotocol.Name = "cmbprotocol";
            this.cmbprotocol.Size = new System.Drawing.Size(229, 26);
            this.cmbprotocol.TabIndex = 3;
            // 
            // lblprotocolName
            // 
            this.lblprotocolName.AutoSize = true;
            this.lblprotocolName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblprotocolName.ImageKey = "(none)";
            this.lblprotocolName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblprotocolName.Location = new System.Drawing.Point(10, 34);
            this.lblprotocolName.Name = "lblprotocolName";
            this.lblprotocolName.Size = new System.Drawing.Size(177, 18);
            this.lblprotocolName.TabIndex = 2;
            this.lblprotocolName.Text = "Communication protocol";
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitter2.Location = new System.Drawing.Point(218, 3);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(575, 434);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            // 
            // tabPattern
            // 
            this.tabPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabPattern.Controls.Add(this.tabPage2);
            this.tabPattern.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tabPattern.Location = new System.Drawing.Point(2, 31);
            this.tabPattern.Name = "tabPattern";
            this.tabPattern.SelectedIndex = 0;
            this.tabPattern.Size = new System.Drawing.Size(806, 471);
            this.tabPattern.TabIndex = 81;
            // 
            // formSubDisp_Set_New
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(808, 507);
            this.Controls.Add(this.lblReadStatus);
            this.Controls.Add(this.tabPattern);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(741, 545);
            this.Name = "formSubDisp_Set_New";
            this.Text = "formSubDisp_Set_New";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSubDisp_Set_New_FormClosing);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grbOtherSet.ResumeLayout(false);
            this.grbSelectChan.ResumeLayout(false);
            this.grbSelectChan.PerformLayout();
            this.grbOther1.ResumeLayout(false);
            this.grbOther1.PerformLayout();
            this.pnlKikiError.ResumeLayout(false);
            this.tabPattern.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region "region 固有宣言・メソッド"

		// ******************************************************************
		// 固有宣言
		// ******************************************************************

		public bool EndFlag {
			set { _bEndFlag = value; }
		}

		private void InitLang_formSubDisp_Set_New()
		{
			this.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_000_formSubDisp_Set_New;
			FileFToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_171_FileFToolStripMenuItem;
			PrintPToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_172_PrintPToolStripMenuItem;
			EndOfTheSettingScreenEToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_173_EndOfTheSettingScreenEToolStripMenuItem;
			UserUToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_174_UserUToolStripMenuItem;
			UnittounitSettingValueCopyJToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_175_UnittounitSettingValueCopyJToolStripMenuItem;
			SettingValueCopyOnTheScreenCToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_176_SettingValueCopyOnTheScreenCToolStripMenuItem;
			SettingValueSaveLoadFToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_177_SettingValueSaveLoadFToolStripMenuItem;
			OneUnitYToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_178_OneUnitYToolStripMenuItem;
			UnitsAToolStripMenuItem1.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_179_UnitsAToolStripMenuItem1;
			SendingAndReceivingOfTheSettingValueGToolStripMenuItem.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_180_SendingAndReceivingOfTheSettingValueGToolStripMenuItem;
			tabPage2.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_181_tabPage2;
			cmbKiki.Items.Clear();
			cmbKiki.Items.AddRange(new object[] {
				JALLEZA.Properties.Resources.SubDisp_File_019_P_cmbPtCopy_Items,
				JALLEZA.Properties.Resources.SubDisp_File_020_P_cmbPtCopy_Items1,
				JALLEZA.Properties.Resources.SubDisp_File_021_P_cmbPtCopy_Items2,
				JALLEZA.Properties.Resources.SubDisp_File_022_P_cmbPtCopy_Items3,
				JALLEZA.Properties.Resources.SubDisp_File_023_P_cmbPtCopy_Items4,
				JALLEZA.Properties.Resources.SubDisp_File_024_P_cmbPtCopy_Items5,
				JALLEZA.Properties.Resources.SubDisp_File_025_P_cmbPtCopy_Items6,
				JALLEZA.Properties.Resources.SubDisp_File_026_P_cmbPtCopy_Items7,
				JALLEZA.Properties.Resources.SubDisp_File_027_P_cmbPtCopy_Items8,
				JALLEZA.Properties.Resources.SubDisp_File_028_P_cmbPtCopy_Items9});
			label1.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_instrument1;
			lbl2.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_instrument2;
			lblErrDisp.Text = JALLEZA.Properties.Resources.tabSingleChannel_004_lblErrDisp;
			lblmError.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_210_lblmError;
			lblprotocolName.Text = JALLEZA.Properties.Resources.Main_029_Label1;
			lblcomdataName.Text = JALLEZA.Properties.Resources.Main_030_Label5;
			lblcomspeedName.Text = JALLEZA.Properties.Resources.Main_025_Label3;
			lblcomnumberName.Text = JALLEZA.Properties.Resources.comnumber;
			lblsendwaitName.Text = JALLEZA.Properties.Resources.comsendwait;
			lblstopName.Text = JALLEZA.Properties.Resources.comstop;
			btnOtherDisplay.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_158_btnOtherDisplay;
			cmbKikiName.Text = JALLEZA.Properties.Resources.SubDisp_Set_New_201_Label1;
		}

		public string[] EqNames = new string[96];

		private float[] lstDataGridViewsWidth = new float[7];
		private float[] lstDataGridViewsHeight = new float[7];
		private float[] lstDataGridViewsFontSize = new float[7];

		private float[] lstDataGridViewsOldHeight = new float[7];
		private float[] lstDataGridViewsOldWidth = new float[7];
		private float[] lstDataGridViewsOldFontSize = new float[7];

	    public formSubDisp_Set_New(TaskMgr taskMgr)
		{
			InitializeComponent();
            InitLang_formSubDisp_Set_New();
            _task = taskMgr;

			_copyDlg = new formSubDisp_Copy(_task);
			_loadsave1Dlg = new formSubDisp_LoadSave(_task, false);
			_loadsave95Dlg = new formSubDisp_LoadSave(_task, true);
			_trsDlg = new formSubDisp_TRS(_task);

			_pnlIdle = new Panel();
		    _pnlIdle.Size = new Size(1008, 702);
			_pnlIdle.AutoSize = true;
			_pnlIdle.Anchor = AnchorStyles.None;
			_pnlIdle.Location = new Point(0, 28);
            _pnlIdle.Dock = DockStyle.Fill;
            _pnlIdle.Visible = false;
			this.Controls.Add(_pnlIdle);
		    _lblWait = new Label();
            _lblWait.AutoSize = true;
		    _lblWait.Location = new Point(350, 250);
		    _lblWait.Dock = DockStyle.None;
		    _lblWait.TextAlign = ContentAlignment.MiddleCenter;
		    _lblWait.Font = new Font(this.Font.Name, 20);
		    _lblWait.Enabled = false;
		    _lblWait.Text = JALLEZA.Properties.Resources.msg057;
		    _lblWait.Visible = true;
			_pnlIdle.Controls.Add(_lblWait);
			this.Controls.SetChildIndex(_pnlIdle,0);

			RegistEventHandler();
			EqNameUpdate();

			SaveSizes();
		    this.Resize += new EventHandler(formSubDisp_Set_New_Resize);
		}

	    public void EqNameUpdate()
	    {
	        cmbKiki.Items.Clear();
	        for (int iNo = 0; iNo < _task.OCK.ConnectCnt; iNo++)
	        {
	            cmbKiki.Items.Add(_task.EqNames[iNo]);
	        }
	        cmbKiki.SelectedIndex = _task.OCK.SubSelectEqNo - 1;
	    }

	    public void LoadProc()
	    {
	        cmbKiki.SelectedIndex = _task.OCK.MainSelectEqNo - 1;
	        _task.OCK.SubSelectEqNo = _task.OCK.MainSelectEqNo;
	        _task.ReadError = false;
	        _task.WriteError = false;
            RefreshScreen();
	        tmRefresh.Start();
	    }

	    private void RefreshScreen()
		{
			try {

				ErrorShow();
				StatusShow();

                if (_task.SubDispUpdateReq == true && this.Enabled == true)
				{
					_task.SubDispUpdateReq = false;
					if (_task.RDFStat[_task.OCK.SubSelectEqNo] == ERDFs._CopyData) {
						_task.DataTemporary = _task.DataRD;
						_task.DataRD = _task.DataCopy;
					}
					if (_task.RDFStat[_task.OCK.SubSelectEqNo] == ERDFs._ReadFile) {
						_task.DataTemporary = _task.DataRD;
						_task.DataRD = _task.DataRead;
					}

					if (_task.RDFStat[_task.OCK.SubSelectEqNo] == ERDFs._NoneFile) {
						_task.DataTemporary = _task.DataRD;
						_task.DataRD = _task.DataDefaut;
					}

					BlockShow();
					MoziShow();

					if (_task.RDFStat[_task.OCK.SubSelectEqNo] == ERDFs._ReadFile | _task.RDFStat[_task.OCK.SubSelectEqNo] == ERDFs._NoneFile | _task.RDFStat[_task.OCK.SubSelectEqNo] == ERDFs._CopyData)
					{
						_task.DataRD = _task.DataTemporary;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		private void ErrorShow()
		{
			if (_task.ReadError) {
				_task.ReadError = false;
				lblmError.Text = JALLEZA.Properties.Resources.msg051;
				lblmError.Visible = true;
				tm3s.Start();
			}
			if (_task.WriteError) {
				_task.WriteError = false;
				lblmError.Text = JALLEZA.Properties.Resources.msg052;
				lblmError.Visible = true;
				tm3s.Start();
			}

			string key = Common.GetDicKey(_task.OCK.SubSelectEqNo, 7);
			if (_task.DataEmpty[key] | _task.ComPortOpen == false) {
				if (_task.ReadStat[_task.OCK.SubSelectEqNo]) {
					errorCount++;
					if (errorCount != 5) return;
					lblErrDisp.Visible = true;
					errorCount = 0;
					return;
				}
			}
			lblErrDisp.Visible = false;
			errorCount = 0;
		}

		private void StatusShow()
		{
			int nEqNo = _task.OCK.SubSelectEqNo;
			try {
				string key = Common.GetDicKey(nEqNo, 1);
				if (_task.DataEmpty[key] | _task.ComPortOpen == false) {
					lblmError.Text = JALLEZA.Properties.Resources.msg058;
					lblmError.Visible = true;
				} else if ((string.IsNullOrEmpty(lblmError.Text) | lblmError.Text == JALLEZA.Properties.Resources.msg058) == true) {
					lblmError.Visible = false;
				}

				switch (_task.RDFStat[nEqNo]) {
					case ERDFs._THTFile:
						lblReadStatus.Text = JALLEZA.Properties.Resources.msg036;
						lblReadStatus.BackColor = Color.FromArgb(186, 215, 166);
						break;
					case ERDFs._ReadFile:
						lblReadStatus.Text = JALLEZA.Properties.Resources.msg035;
						lblReadStatus.BackColor = Color.White;
						break;
					case ERDFs._NoneFile:
						lblReadStatus.Text = JALLEZA.Properties.Resources.msg038;
						lblReadStatus.BackColor = Color.SkyBlue;
						break;
					case ERDFs._CopyData:
						lblReadStatus.Text = string.Format(JALLEZA.Properties.Resources.msg117, _task.SourceEqName[nEqNo]);
						lblReadStatus.BackColor = Color.Yellow;
						break;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name + " [formSubDisp_Set]");
			}
		}


		private void BlockShow()
		{
			int nEqNo = _task.OCK.SubSelectEqNo;
			nEqNo = Math.Max(1, nEqNo);

			ushort nCom = 0;
			while (nCom < 13) {
				if (lstLables[nCom] != LableReserve) {
					switch (nCom) {
						case 2:
						case 6:
							lstLables[nCom].Text = _task.MakeText(nEqNo, nCom);
							break;
						default:
							lstLables[nCom].Text = _task.MakeText(nEqNo, nCom);
							break;
					}
				}
				if (lstComboBoxs[nCom] != ComboBoxReserve) {
					if (nCom == 5)
					{
						lstComboBoxs[nCom].SelectedIndex = _task.DataRD[Common.GetDicKey(nEqNo, nCom)] - 1;
					}
					else
					{
						lstComboBoxs[nCom].SelectedIndex = _task.DataRD[Common.GetDicKey(nEqNo, nCom)];
					}
				}
				nCom += 1;
			}
		}

		private void MoziShow()
		{
			bool bEnabled = false;
			int nEqNo = _task.OCK.SubSelectEqNo;

			if (_task.RDFStat[nEqNo] == ERDFs._THTFile) {
				bEnabled = true;
			} else {
				bEnabled = false;
			}
			ushort nCom = 0;
			while (nCom < 13) {
				if (lstLables[nCom] != LableReserve) {
					lstLables[nCom].Enabled = bEnabled;
				}
				if (lstComboBoxs[nCom] != ComboBoxReserve) {
					lstComboBoxs[nCom].Enabled = bEnabled;
				}
				nCom += 1;
			}
		}

	    private void tm3s_Tick_1(object sender, EventArgs e)
		{
			lblmError.Visible = false;
			lblmError.Text = string.Empty;
			tm3s.Stop();
		}

		private void RegistEventHandler()
		{
			lstComboBoxs = new List<ComboBox>();
			ComboBoxReserve = new ComboBox();
			lstComboBoxs.Clear();
			lstLables = new List<Label>();
			LableReserve = new Label();
			lstLables.Clear();

		    for (short i = 0; i <= 12; i++)
			{
				lstComboBoxs.Add(ComboBoxReserve);
				lstLables.Add(LableReserve);
			}

			lstComboBoxs[1] = cmbprotocol;
			lstLables[2] = txtcomnumber;
			lstComboBoxs[3] = cmbcomspeed;
			lstComboBoxs[4] = cmbcomdata;
			lstComboBoxs[5] = cmbstop;
			lstLables[6] = txtsendwait;

			foreach (ComboBox cmb in lstComboBoxs.ToList()) {
				cmb.SelectedIndexChanged += cmbBox_TextChanged;
				cmb.KeyDown += cmbBox_KeyDownUp;
				cmb.KeyUp += cmbBox_KeyDownUp;
				cmb.KeyPress += cmbBox_KeyPress;
			}
			foreach (Label lbl in lstLables.ToList()) {
				lbl.Click += Label_Click;
				lbl.MouseMove += lstLables_MouseMove;
				lbl.MouseLeave += lstLables_MouseLeave;
			}
			// ***********************************
			lstStringName = new List<string>();
			lstStringName.Clear();
		    for (short i = 0; i <= 12; i++)
			{
				lstStringName.Add(null);
			}
			lstStringName[1] = lblprotocolName.Text;
			lstStringName[2] = lblcomnumberName.Text;
			lstStringName[3] = lblcomspeedName.Text;
			lstStringName[4] = lblcomdataName.Text;
			lstStringName[5] = lblstopName.Text;
			lstStringName[6] = lblsendwaitName.Text;

			// ***********************************
			lstLablesName = new List<Label>();
			lstLablesName.Clear();
            for (short i = 0; i <= 12; i++)
			{
				lstLablesName.Add(LableReserve);
			}
			lstLablesName[1] = lblprotocolName;
			lstLablesName[2] = lblcomnumberName;
			lstLablesName[3] = lblcomspeedName;
			lstLablesName[4] = lblcomdataName;
			lstLablesName[5] = lblstopName;
			lstLablesName[6] = lblsendwaitName;

			lstDisplay1Buttons = new List<Button>();
			lstDisplay1Buttons.Clear();
			lstDisplay1Buttons.Add(btnOtherDisplay);


			lstDisplay1MoveImage = new List<Image>();
			string strFileName = Path.Combine(Application.StartupPath, "Image", "OtherGIF.gif");
			lstDisplay1MoveImage.Add(new Bitmap(strFileName));

			lstDisplay1LeaveImage = new List<Image>();
			strFileName = Path.Combine(Application.StartupPath, "Image", "OtherPNG.png");
			lstDisplay1LeaveImage.Add(new Bitmap(strFileName));

			foreach (Button BT in lstDisplay1Buttons.ToList()) {
				BT.Click += Button1_Click;
				BT.MouseMove += Button1_MouseMove;
				BT.MouseLeave += Button1_MouseLeave;
				BT.TextImageRelation = TextImageRelation.ImageBeforeText;
			}

			for (int iNo = 0; iNo <= lstDisplay1Buttons.Count - 1; iNo++) {
				lstDisplay1Buttons[iNo].Image = lstDisplay1LeaveImage[iNo];
			}
			DisplayFlag1 = 0;
			for (int iNo = 0; iNo <= lstDisplay1Buttons.Count - 1; iNo++) {
				lstDisplay1Buttons[iNo].BackColor = Color.Transparent;
			}
			lstDisplay1Buttons[0].BackColor = Color.FromArgb(186, 215, 166);
			grbOtherSet.Visible = true;

		}

	    private void tmRefresh_Tick(object sender, System.EventArgs e)
		{
			tabPattern.Enabled = _task.SubDispEnable;
			MenuStrip1.Enabled = _task.SubDispEnable;
			RefreshScreen();
		}

	    private void lstLables_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	    {
	        Label targetLABEL = sender as Label;
	        if (targetLABEL == null || targetLABEL.Font.Bold){return;}
	        Font boldFONT = new Font(targetLABEL.Font.Name, targetLABEL.Font.Size, FontStyle.Bold);
	        targetLABEL.Font = boldFONT;
	    }

		private void lstLables_MouseLeave(object sender, System.EventArgs e)
		{
			Label targetLABEL = sender as Label;
			if (targetLABEL == null)
				return;
			Font regularFONT = new Font(targetLABEL.Font.Name, targetLABEL.Font.Size, FontStyle.Regular);
			targetLABEL.Font = regularFONT;
		}

		private void lstDataGridViews_MouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
            DataGridView targetGRID = sender as DataGridView;
            if (targetGRID == null) return;

			Font boldFONT = new Font(targetGRID.DefaultCellStyle.Font.Name, targetGRID.DefaultCellStyle.Font.Size, FontStyle.Bold);
			targetGRID[e.ColumnIndex,e.RowIndex].Style.Font = boldFONT;
		}

        private void Label_Click(object sender, System.EventArgs e)
        {
            if (sender == null){return;}
            Label targetLABEL = sender as Label;
            if (targetLABEL == null){return;}

            ushort nCom;
            string key = string.Empty;
            int nEqNo = _task.OCK.SubSelectEqNo;
            nEqNo = Math.Max(1, nEqNo);
            if (_task.RDFStat[nEqNo] != ERDFs._THTFile) { return; }

            nCom = (ushort)lstLables.IndexOf(targetLABEL);

            formSettingDisp frm = new formSettingDisp(_task);
            frm.DispMode = formSettingDisp.EDispMode.VALUE;
            frm.EqNo = nEqNo;
            frm.nCom = nCom;
            key = Common.GetDicKey(nEqNo, nCom);
            frm.CurrentValue = _task.DataRD[key];
            DialogResult ret = frm.ShowDialog(this);
            frm.Dispose();
            if (ret == DialogResult.Cancel) { return; }
            _task.Sendcomm.OneItemWrite(nEqNo, nCom, 0, API.Right("0000" + API.ConvShortToHex(frm.SettingValue), 4), true);
            _task.SubDispUpdateReq = true;
        }

	    private void cmbBox_KeyDownUp(object sender, KeyEventArgs e)
	    {
            e.Handled = true;
	    }

	    private void cmbBox_KeyPress(object sender, KeyPressEventArgs e)
	    {
            e.Handled = true;
	    }

        private void cmbBox_TextChanged(object sender, EventArgs e)
        {
            try
            {


                string st;
                st = string.Empty;
                ushort nCom;
                string key = string.Empty;
                int nEqNo = _task.OCK.SubSelectEqNo;
                nEqNo = Math.Max(1, nEqNo);

                ComboBox cmbTarget = sender as ComboBox;
                if (cmbTarget == null) return;
                nCom = (ushort)lstComboBoxs.IndexOf(cmbTarget);
                key = Common.GetDicKey(nEqNo, nCom);
                short sRD = _task.DataRD[key];

                if (nCom == 5)
                {
                    if (sRD == cmbTarget.SelectedIndex + 1) return;
                }
                else
                {
                    if (sRD == cmbTarget.SelectedIndex) return;
                }


                if (nCom == 1)
                {
                    st = API.Right("0000" + API.ConvShortToHex((short)cmbTarget.SelectedIndex), 4);
                    _task.Sendcomm.OneItemWrite(nEqNo, nCom, 0, st, true);
                    _task.SubDispUpdateReq = true;
                    if (cmbTarget.SelectedIndex == 0)
                    {
                        if (_task.DataRD[Common.GetDicKey(nEqNo, 2)] > 30)
                        {
                            _task.DataRD[Common.GetDicKey(nEqNo, 2)] = 30;
                            st = API.Right("0000" + API.ConvShortToHex(30), 4);
                            _task.Sendcomm.OneItemWrite(nEqNo, 2, 0, st, true);
                            lblKikiError.Text = "30";
                            string msg = JALLEZA.Properties.Resources.SubDisp_Set_New_instrument1;
                            msg = msg + System.Environment.NewLine + JALLEZA.Properties.Resources.SubDisp_Set_New_instrument2 + " 30";
                            MessageBox.Show(msg, JALLEZA.Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (_task.DataRD[Common.GetDicKey(nEqNo, 2)] < 1)
                        {
                            _task.DataRD[Common.GetDicKey(nEqNo, 2)] = 1;
                            st = API.Right("0000" + API.ConvShortToHex(1), 4);
                            _task.Sendcomm.OneItemWrite(nEqNo, 2, 0, st, true);
                            lblKikiError.Text = "1";
                            string msg = JALLEZA.Properties.Resources.SubDisp_Set_New_instrument1;
                            msg = msg + System.Environment.NewLine + JALLEZA.Properties.Resources.SubDisp_Set_New_instrument2 + " 1";
                            MessageBox.Show(msg, JALLEZA.Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else if (nCom == 5)
                {
                    st = API.Right("0000" + API.ConvShortToHex((short)(cmbTarget.SelectedIndex + 1)), 4);
                    _task.Sendcomm.OneItemWrite(nEqNo, nCom, 0, st, true);
                    _task.SubDispUpdateReq = true;
                }
                else
                {
                    st = API.Right("0000" + API.ConvShortToHex((short)cmbTarget.SelectedIndex), 4);
                    _task.Sendcomm.OneItemWrite(nEqNo, nCom, 0, st, true);
                    _task.SubDispUpdateReq = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void lstComboBoxs_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ComboBox targetCMB = sender as ComboBox;
            if (targetCMB == null) return;
            Font boldFONT = new Font(targetCMB.Font.Name, targetCMB.Font.Size, FontStyle.Bold);
            targetCMB.Font = boldFONT;
        }

        private void lstComboBoxs_MouseLeave(object sender, System.EventArgs e)
        {
            ComboBox targetCMB = sender as ComboBox;
            if (targetCMB == null) return;
            Font regularFONT = new Font(targetCMB.Font.Name, targetCMB.Font.Size, FontStyle.Regular);
            targetCMB.Font = regularFONT;
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            Button ButtonClick = sender as Button;
            if (ButtonClick == null)
                return;
            int iNo = lstDisplay1Buttons.IndexOf(ButtonClick);
            DisplayFlag1 = iNo;

            for (iNo = 0; iNo <= lstDisplay1Buttons.Count - 1; iNo++)
            {
                lstDisplay1Buttons[iNo].BackColor = Color.Transparent;
            }
            lstDisplay1Buttons[DisplayFlag1].BackColor = Color.FromArgb(186, 215, 166);

            switch (DisplayFlag1)
            {
                case 0:
                    grbOtherSet.Visible = true;
                    break;
            }

        }

        private void Button1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Button targetBTN = sender as Button;
            if (targetBTN == null) return;
            int iNo = lstDisplay1Buttons.IndexOf(targetBTN);
            Font boldFONT = new Font(targetBTN.Font.Name, targetBTN.Font.Size, FontStyle.Bold);
            targetBTN.Font = boldFONT;
            targetBTN.Image = lstDisplay1MoveImage[iNo];
        }

        private void Button1_MouseLeave(object sender, System.EventArgs e)
        {
            Button targetBTN = sender as Button;
            if (targetBTN == null)
                return;
            int iNo = lstDisplay1Buttons.IndexOf(targetBTN);
            Font regularFONT = new Font(targetBTN.Font.Name, targetBTN.Font.Size, FontStyle.Regular);
            targetBTN.Font = regularFONT;
            targetBTN.Image = lstDisplay1LeaveImage[iNo];
        }


        private float _frmWidth;
        private float _frmHeight;
        private List<ControlPositionType> _frmF0;
        private List<ControlPositionType> _frmF1;
        private List<ControlPositionType> _frmF2;
        private List<ControlPositionType> _frmF3;
        private List<ControlPositionType> _frmF4;
        private List<ControlPositionType> _frmF5;
		private void SaveSizes()
		{
			_frmWidth = Width;
			_frmHeight = Height;

			_frmF0 = new List<ControlPositionType>();
			_frmF1 = new List<ControlPositionType>();
			_frmF2 = new List<ControlPositionType>();
			_frmF3 = new List<ControlPositionType>();
			_frmF4 = new List<ControlPositionType>();
			_frmF5 = new List<ControlPositionType>();

			foreach (Control f0 in Controls)
			{
				_frmF0.Add(Common.CreateControlPos(f0));
				if (!(f0 is UserControl || !f0.HasChildren))
				{
					foreach (Control f1 in f0.Controls)
					{
						_frmF1.Add(Common.CreateControlPos(f1));
						if (!(f1 is UserControl || !f1.HasChildren))
						{
							foreach (Control f2 in f1.Controls)
							{
								_frmF2.Add(Common.CreateControlPos(f2));
								if (!(f2 is UserControl || !f2.HasChildren))
								{
									foreach (Control f3 in f2.Controls)
									{
										_frmF3.Add(Common.CreateControlPos(f3));
										if (!(f3 is UserControl || !f3.HasChildren))
										{
											foreach (Control f4 in f3.Controls)
											{
												_frmF4.Add(Common.CreateControlPos(f4));
												if (!(f4 is UserControl || !f4.HasChildren))
												{
													foreach (Control f5 in f4.Controls)
													{
														_frmF5.Add(Common.CreateControlPos(f5));
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void ResizeControls()
		{
			float widthRatio = 0;
			float heightRatio = 0;
			int fontSize = 10;
			int iNo = 0;
			int iLeft, iTop, iWidth, iHeight;
			widthRatio = (float)(Width / _frmWidth);
			heightRatio = (float)(Height / _frmHeight);
			SuspendLayout();

			foreach (Control f0 in Controls)
			{
				iNo = Common.SearchCtrlIndex(f0, _frmF0);
				if (iNo >= 0)
				{
					f0.Left = (int)(widthRatio * _frmF0[iNo].Left);
					f0.Top = (int)(heightRatio * _frmF0[iNo].Top);
					iWidth = (int)(widthRatio * _frmF0[iNo].Width);
					iHeight = (int)(heightRatio * _frmF0[iNo].Height);
					f0.Size = new Size(iWidth, iHeight);
					fontSize = (int)(_frmF0[iNo].FontSize * Math.Min(widthRatio, heightRatio));
					if (fontSize < 9)
					{
						fontSize = 9;
					}
					Font newFont = new Font(_frmF0[iNo].FontName, fontSize,
						                       _frmF0[iNo].FontStyle);
					f0.Font = newFont;

					if (f0 is Label) {
						Label CTRL = (Label)f0;
						if (CTRL.BorderStyle == BorderStyle.None)
						{
							if (CTRL.TextAlign == ContentAlignment.BottomRight | CTRL.TextAlign == ContentAlignment.MiddleRight | CTRL.TextAlign == ContentAlignment.TopRight)
							{
								iLeft = (int)(widthRatio * (_frmF0[iNo].Left + _frmF0[iNo].Width));
								iLeft -= CTRL.Width;
								CTRL.Left = iLeft;
							}
						}
					}
					if (f0.HasChildren)
					{
						foreach (Control f1 in f0.Controls)
						{
							iNo = Common.SearchCtrlIndex(f1, _frmF1);
							if (iNo >= 0)
							{
								f1.Left = (int)(widthRatio * _frmF1[iNo].Left);
								f1.Top = (int)(heightRatio * _frmF1[iNo].Top);
								iWidth = (int)(widthRatio * _frmF1[iNo].Width);
								iHeight = (int)(heightRatio * _frmF1[iNo].Height);
								f1.Size = new Size(iWidth, iHeight);
								fontSize = (int)(_frmF1[iNo].FontSize * Math.Min(widthRatio, heightRatio));
								if (fontSize < 9)
								{
									fontSize = 9;
								}
								newFont = new Font(_frmF1[iNo].FontName, fontSize, 
									                       _frmF1[iNo].FontStyle);
								if (f1 is Panel) f1.Font = newFont;
								if (f1 is Label)
								{
									Label CTRL = (Label)f1;
									if (CTRL.BorderStyle == BorderStyle.None)
									{
										if (CTRL.TextAlign == ContentAlignment.BottomRight | CTRL.TextAlign == ContentAlignment.MiddleRight | CTRL.TextAlign == ContentAlignment.TopRight)
										{
											iLeft = (int)(widthRatio * (_frmF1[iNo].Left + _frmF1[iNo].Width));
											iLeft -= CTRL.Width;
											CTRL.Left = iLeft;
										}
									}
								}
								if (f1.HasChildren)
								{
									foreach (Control f2 in f1.Controls)
									{
										iNo = Common.SearchCtrlIndex(f2, _frmF2);
										if (iNo >= 0)
										{
											f2.Left = (int)(widthRatio * _frmF2[iNo].Left);
											f2.Top = (int)(heightRatio * _frmF2[iNo].Top);
											iWidth = (int)(widthRatio * _frmF2[iNo].Width);
											iHeight = (int)(heightRatio * _frmF2[iNo].Height);
											f2.Size = new Size(iWidth, iHeight);
											fontSize = (int)(_frmF2[iNo].FontSize * Math.Min(widthRatio, heightRatio));
											if (fontSize < 9)
											{
												fontSize = 9;
											}
											newFont = new Font(_frmF2[iNo].FontName, fontSize, 
												                       _frmF2[iNo].FontStyle);
											f2.Font = newFont;
											if (f2 is Label)
											{
												Label CTRL = (Label)f2;
												if (CTRL.BorderStyle == BorderStyle.None)
												{
													if (CTRL.TextAlign == ContentAlignment.BottomRight | CTRL.TextAlign == ContentAlignment.MiddleRight | CTRL.TextAlign == ContentAlignment.TopRight)
													{
														iLeft = (int)(widthRatio * (_frmF2[iNo].Left + _frmF2[iNo].Width));
														iLeft -= CTRL.Width;
														CTRL.Left = iLeft;
													}
												}
											}
											if (f2.HasChildren)
											{
												foreach (Control f3 in f2.Controls)
												{
													iNo = Common.SearchCtrlIndex(f3, _frmF3);
													if (iNo >= 0)
													{
														f3.Left = (int)(widthRatio * _frmF3[iNo].Left);
														f3.Top = (int)(heightRatio * _frmF3[iNo].Top);
														iWidth = (int)(widthRatio * _frmF3[iNo].Width);
														iHeight = (int)(heightRatio * _frmF3[iNo].Height);
														f3.Size = new Size(iWidth, iHeight);
														fontSize = (int)(_frmF3[iNo].FontSize * Math.Min(widthRatio, heightRatio));
														if (fontSize < 9)
														{
															fontSize = 9;
														}
														newFont = new Font(_frmF3[iNo].FontName, fontSize, 
															                       _frmF3[iNo].FontStyle);
														f3.Font = newFont;
														if (f3 is Label)
														{
															Label CTRL = (Label)f3;
															if (CTRL.BorderStyle == BorderStyle.None)
															{
																if (CTRL.TextAlign == ContentAlignment.BottomRight | CTRL.TextAlign == ContentAlignment.MiddleRight | CTRL.TextAlign == ContentAlignment.TopRight)
																{
																	iLeft = (int)(widthRatio * (_frmF3[iNo].Left + _frmF3[iNo].Width));
																	iLeft -= CTRL.Width;
																	CTRL.Left = iLeft;
																}
															}
														}
														if (f3.HasChildren)
														{
															foreach (Control f4 in f3.Controls)
															{
																iNo = Common.SearchCtrlIndex(f4, _frmF4);
																if (iNo >= 0)
																{
																	f4.Left = (int)(widthRatio * _frmF4[iNo].Left);
																	f4.Top = (int)(heightRatio * _frmF4[iNo].Top);
																	iWidth = (int)(widthRatio * _frmF4[iNo].Width);
																	iHeight = (int)(heightRatio * _frmF4[iNo].Height);
																	f4.Size = new Size(iWidth, iHeight);
																	fontSize = (int)(_frmF4[iNo].FontSize * Math.Min(widthRatio, heightRatio));
																	if (fontSize < 9)
																	{
																		fontSize = 9;
																	}
																	newFont = new Font(_frmF4[iNo].FontName, fontSize, 
																		                       _frmF4[iNo].FontStyle);
																	f4.Font = newFont;
																	if (f4 is Label)
																	{
																		Label CTRL = (Label)f4;
																		if (CTRL.BorderStyle == BorderStyle.None)
																		{
																			if (CTRL.TextAlign == ContentAlignment.BottomRight | CTRL.TextAlign == ContentAlignment.MiddleRight | CTRL.TextAlign == ContentAlignment.TopRight)
																			{
																				iLeft = (int)(widthRatio * (_frmF4[iNo].Left + _frmF4[iNo].Width));
																				iLeft -= CTRL.Width;
																				CTRL.Left = iLeft;
																			}
																		}
																	}
																	if (f4.HasChildren)
																	{
																		foreach (Control f5 in f4.Controls)
																		{
																			iNo = Common.SearchCtrlIndex(f5, _frmF5);
																			if (iNo >= 0)
																			{
																				f5.Left = (int)(widthRatio * _frmF5[iNo].Left);
																				f5.Top = (int)(heightRatio * _frmF5[iNo].Top);
																				iWidth = (int)(widthRatio * _frmF5[iNo].Width);
																				iHeight = (int)(heightRatio * _frmF5[iNo].Height);
																				f5.Size = new Size(iWidth, iHeight);
																				fontSize = (int)(_frmF5[iNo].FontSize * Math.Min(widthRatio, heightRatio));
																				if (fontSize < 9)
																				{
																					fontSize = 9;
																				}
																				newFont = new Font(_frmF5[iNo].FontName, fontSize, 
																					                       _frmF5[iNo].FontStyle);
																				f5.Font = newFont;
																				if (f5 is Label)
																				{
																					Label CTRL = (Label)f5;
																					if (CTRL.BorderStyle == BorderStyle.None)
																					{
																						if (CTRL.TextAlign == ContentAlignment.BottomRight | CTRL.TextAlign == ContentAlignment.MiddleRight | CTRL.TextAlign == ContentAlignment.TopRight)
																						{
																							iLeft = (int)(widthRatio * (_frmF5[iNo].Left + _frmF5[iNo].Width));
																							iLeft -= CTRL.Width;
																							CTRL.Left = iLeft;
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			ResumeLayout();
		}

		private void formSubDisp_Set_New_Resize(object sender, System.EventArgs e)
		{
			ResizeControls();
		}

		#endregion

		#region "region メニューアイテムの処理"

		// ******************************************************************
		// メニューアイテムの処理
		// ******************************************************************
		private formSubDisp_Copy _copyDlg;
		private formSubDisp_LoadSave _loadsave1Dlg;
		private formSubDisp_LoadSave _loadsave95Dlg;
		private formSubDisp_TRS _trsDlg;

		private void UnittounitSettingValueCopyJToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_task.RunItemArr_update();
			if (_task.RunItemArr.Count == 0) return;

			if (_copyDlg.Visible == false) {
				_copyDlg.LoadProc();
				_copyDlg.Show(this);
			}
		}
		private void SettingValueCopyOnTheScreenCToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			formSubDisp_File dlg = new formSubDisp_File(_task);
			dlg.ShowDialog(this);

		}

		private void OneUnitYToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_task.RunItemArr_update();
			if (_task.RunItemArr.Count == 0) return;

			if (_loadsave1Dlg.Visible == false) {
				_loadsave1Dlg.LoadProc();
				_loadsave1Dlg.Show(this);
			}

		}

		private void SendingAndReceivingOfTheSettingValueGToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_task.RunItemArr_update();
			if (_task.RunItemArr.Count == 0) return;

			if (_trsDlg.Visible == false) {
				_trsDlg.LoadProc();
				_trsDlg.Show(this);
			}
		}

		private void OneUnitYToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
			_task.RunItemArr_update();
			if (_task.RunItemArr.Count == 0) return;

			if (_loadsave1Dlg.Visible == false) {
				_loadsave1Dlg.LoadProc();
				_loadsave1Dlg.Show(this);
			}
		}

		private void UnitsAToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			_task.RunItemArr_update();
			if (_task.RunItemArr.Count == 0) return;

			if (_loadsave95Dlg.Visible == false) {
				_loadsave95Dlg.LoadProc();
				_loadsave95Dlg.Show(this);
			}
		}

		private void SettingValueCopyOnTheScreenCToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
			formSubDisp_File dlg = new formSubDisp_File(_task);
			dlg.ShowDialog(this);
		}

        private void PrintPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _task.Printset(this);
        }

        private void EndOfTheSettingScreenEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void formSubDisp_Set_New_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmRefresh.Stop();
            if (_bEndFlag)
            {
                if (_copyDlg != null && _copyDlg.IsDisposed == false)
                {
                    _copyDlg.EndFlag = true;
                    _copyDlg.Close();
                    _copyDlg = null;
                }

                if (_loadsave1Dlg != null && _loadsave1Dlg.IsDisposed == false)
                {
                    _loadsave1Dlg.EndFlag = true;
                    _loadsave1Dlg.Close();
                    _loadsave1Dlg = null;
                }

                if (_loadsave95Dlg != null && _loadsave95Dlg.IsDisposed == false)
                {
                    _loadsave95Dlg.EndFlag = true;
                    _loadsave95Dlg.Close();
                    _loadsave95Dlg = null;
                }

                if (_trsDlg != null && _trsDlg.IsDisposed == false)
                {
                    _trsDlg.EndFlag = true;
                    _trsDlg.Close();
                    _trsDlg = null;
                }
            }
            else
            {
                e.Cancel = true;
                this.Hide();
            }
		}

        private void tm3s_Tick(object sender, EventArgs e)
		{
			lblmError.Visible = false;
			lblmError.Text = string.Empty;
			tm3s.Stop();
		}

		private void PT_cmbName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            int eqNo = cmbKiki.SelectedIndex + 1;
            if (eqNo < 1) return;
            if (_task.OCK.SubSelectEqNo == eqNo) return;

            _task.OCK.SubSelectEqNo = eqNo;

            if (_task.RDFStat[eqNo] != ERDFs._NoneFile)
            {
                _task.SubDispUpdateReq = true;
                return;
            }

		    if (_task.Sendcomm.ConnectChk(eqNo))
		    {
		        _task.ThreadReadStart(eqNo,_task.GetItemList(EListType._OnlineRD, 0), true);
		        while (_task.ThreadReadState == EThreadState.Processing)
		        {
		            System.Threading.Thread.Sleep(100);
		            Application.DoEvents();
		        }

		        if (_task.ThreadReadState == EThreadState.Abort)
		        {
		            _task.ReadCancel(eqNo);
		            _task.ReadStat[eqNo] = false;
		            _task.RDFStat[eqNo] = ERDFs._NoneFile;
		        }
		        else
		        {
		            _task.ReadStat[eqNo] = true;
		            _task.RDFStat[eqNo] = ERDFs._THTFile;
		        }
		    }
		    _task.SubDispUpdateReq = true;
        }


		#endregion
        private TaskMgr _task;
        private Label _lblWait;
        private Panel _pnlIdle;

        System.Windows.Forms.ComboBox ComboBoxReserve;
        private List<ComboBox> lstComboBoxs;
        private Label LableReserve;
        private List<Label> lstLables;
        private List<Label> lstLablesName;
        private List<string> lstStringName;
        private List<Button> lstDisplay1Buttons;
        private List<Image> lstDisplay1MoveImage;
        private List<Image> lstDisplay1LeaveImage;
        private bool _bEndFlag;
        public int DisplayFlag1;
        private int errorCount;
        #region 固有宣言・メソッド
        // ******************************************************************
        // 固有宣言
        // ******************************************************************
        private const int gridviewcount = 7;
        #endregion

    }
}
