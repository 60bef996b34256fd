namespace JALLEZA
{
    partial class formOpening
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formOpening));
            this.statusStripOpening = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMakerName = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnportset = new System.Windows.Forms.Button();
            this.pnlCommCondition = new System.Windows.Forms.Panel();
            this.cmbCommTimeout = new System.Windows.Forms.ComboBox();
            this.lblCommTimeout = new System.Windows.Forms.Label();
            this.cmbCommStop = new System.Windows.Forms.ComboBox();
            this.lblCommStopbit = new System.Windows.Forms.Label();
            this.cmbCommDatabitParity = new System.Windows.Forms.ComboBox();
            this.lblCommDatabitParity = new System.Windows.Forms.Label();
            this.cmbCommProtocol = new System.Windows.Forms.ComboBox();
            this.lblCommProtocol = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.numMaxConnect = new System.Windows.Forms.NumericUpDown();
            this.cmbValueRead = new System.Windows.Forms.ComboBox();
            this.cmbCommSpeed = new System.Windows.Forms.ComboBox();
            this.cmbCommPort = new System.Windows.Forms.ComboBox();
            this.lblReading = new System.Windows.Forms.Label();
            this.lblCommSpeed = new System.Windows.Forms.Label();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.lblMaxConnect = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStripOpening.SuspendLayout();
            this.pnlCommCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStripOpening
            // 
            this.statusStripOpening.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelState,
            this.toolStripStatusLabelMakerName});
            resources.ApplyResources(this.statusStripOpening, "statusStripOpening");
            this.statusStripOpening.Name = "statusStripOpening";
            this.statusStripOpening.SizingGrip = false;
            // 
            // toolStripStatusLabelState
            // 
            resources.ApplyResources(this.toolStripStatusLabelState, "toolStripStatusLabelState");
            this.toolStripStatusLabelState.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabelState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelState.Name = "toolStripStatusLabelState";
            this.toolStripStatusLabelState.Spring = true;
            // 
            // toolStripStatusLabelMakerName
            // 
            resources.ApplyResources(this.toolStripStatusLabelMakerName, "toolStripStatusLabelMakerName");
            this.toolStripStatusLabelMakerName.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabelMakerName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelMakerName.Name = "toolStripStatusLabelMakerName";
            this.toolStripStatusLabelMakerName.Spring = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            // 
            // btnportset
            // 
            this.btnportset.BackgroundImage = global::JALLEZA.Properties.Resources.Portt4;
            resources.ApplyResources(this.btnportset, "btnportset");
            this.btnportset.Name = "btnportset";
            this.btnportset.UseVisualStyleBackColor = true;
            this.btnportset.Click += new System.EventHandler(this.btnportset_Click);
            // 
            // pnlCommCondition
            // 
            this.pnlCommCondition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlCommCondition.Controls.Add(this.cmbCommTimeout);
            this.pnlCommCondition.Controls.Add(this.lblCommTimeout);
            this.pnlCommCondition.Controls.Add(this.cmbCommStop);
            this.pnlCommCondition.Controls.Add(this.lblCommStopbit);
            this.pnlCommCondition.Controls.Add(this.cmbCommDatabitParity);
            this.pnlCommCondition.Controls.Add(this.lblCommDatabitParity);
            this.pnlCommCondition.Controls.Add(this.cmbCommProtocol);
            this.pnlCommCondition.Controls.Add(this.lblCommProtocol);
            this.pnlCommCondition.Controls.Add(this.btnOK);
            this.pnlCommCondition.Controls.Add(this.numMaxConnect);
            this.pnlCommCondition.Controls.Add(this.cmbValueRead);
            this.pnlCommCondition.Controls.Add(this.cmbCommSpeed);
            this.pnlCommCondition.Controls.Add(this.cmbCommPort);
            this.pnlCommCondition.Controls.Add(this.lblReading);
            this.pnlCommCondition.Controls.Add(this.lblCommSpeed);
            this.pnlCommCondition.Controls.Add(this.lblCommPort);
            this.pnlCommCondition.Controls.Add(this.lblMaxConnect);
            resources.ApplyResources(this.pnlCommCondition, "pnlCommCondition");
            this.pnlCommCondition.Name = "pnlCommCondition";
            // 
            // cmbCommTimeout
            // 
            this.cmbCommTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCommTimeout, "cmbCommTimeout");
            this.cmbCommTimeout.FormattingEnabled = true;
            this.cmbCommTimeout.Items.AddRange(new object[] {
            resources.GetString("cmbCommTimeout.Items"),
            resources.GetString("cmbCommTimeout.Items1"),
            resources.GetString("cmbCommTimeout.Items2"),
            resources.GetString("cmbCommTimeout.Items3"),
            resources.GetString("cmbCommTimeout.Items4"),
            resources.GetString("cmbCommTimeout.Items5"),
            resources.GetString("cmbCommTimeout.Items6"),
            resources.GetString("cmbCommTimeout.Items7"),
            resources.GetString("cmbCommTimeout.Items8"),
            resources.GetString("cmbCommTimeout.Items9"),
            resources.GetString("cmbCommTimeout.Items10"),
            resources.GetString("cmbCommTimeout.Items11"),
            resources.GetString("cmbCommTimeout.Items12"),
            resources.GetString("cmbCommTimeout.Items13"),
            resources.GetString("cmbCommTimeout.Items14"),
            resources.GetString("cmbCommTimeout.Items15"),
            resources.GetString("cmbCommTimeout.Items16"),
            resources.GetString("cmbCommTimeout.Items17"),
            resources.GetString("cmbCommTimeout.Items18"),
            resources.GetString("cmbCommTimeout.Items19"),
            resources.GetString("cmbCommTimeout.Items20"),
            resources.GetString("cmbCommTimeout.Items21")});
            this.cmbCommTimeout.Name = "cmbCommTimeout";
            // 
            // lblCommTimeout
            // 
            resources.ApplyResources(this.lblCommTimeout, "lblCommTimeout");
            this.lblCommTimeout.Name = "lblCommTimeout";
            // 
            // cmbCommStop
            // 
            this.cmbCommStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCommStop, "cmbCommStop");
            this.cmbCommStop.FormattingEnabled = true;
            this.cmbCommStop.Items.AddRange(new object[] {
            resources.GetString("cmbCommStop.Items"),
            resources.GetString("cmbCommStop.Items1")});
            this.cmbCommStop.Name = "cmbCommStop";
            // 
            // lblCommStopbit
            // 
            resources.ApplyResources(this.lblCommStopbit, "lblCommStopbit");
            this.lblCommStopbit.Name = "lblCommStopbit";
            // 
            // cmbCommDatabitParity
            // 
            this.cmbCommDatabitParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCommDatabitParity, "cmbCommDatabitParity");
            this.cmbCommDatabitParity.FormattingEnabled = true;
            this.cmbCommDatabitParity.Items.AddRange(new object[] {
            resources.GetString("cmbCommDatabitParity.Items"),
            resources.GetString("cmbCommDatabitParity.Items1"),
            resources.GetString("cmbCommDatabitParity.Items2"),
            resources.GetString("cmbCommDatabitParity.Items3"),
            resources.GetString("cmbCommDatabitParity.Items4"),
            resources.GetString("cmbCommDatabitParity.Items5")});
            this.cmbCommDatabitParity.Name = "cmbCommDatabitParity";
            // 
            // lblCommDatabitParity
            // 
            resources.ApplyResources(this.lblCommDatabitParity, "lblCommDatabitParity");
            this.lblCommDatabitParity.Name = "lblCommDatabitParity";
            // 
            // cmbCommProtocol
            // 
            this.cmbCommProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCommProtocol, "cmbCommProtocol");
            this.cmbCommProtocol.FormattingEnabled = true;
            this.cmbCommProtocol.Items.AddRange(new object[] {
            resources.GetString("cmbCommProtocol.Items"),
            resources.GetString("cmbCommProtocol.Items1"),
            resources.GetString("cmbCommProtocol.Items2")});
            this.cmbCommProtocol.Name = "cmbCommProtocol";
            // 
            // lblCommProtocol
            // 
            resources.ApplyResources(this.lblCommProtocol, "lblCommProtocol");
            this.lblCommProtocol.Name = "lblCommProtocol";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // numMaxConnect
            // 
            resources.ApplyResources(this.numMaxConnect, "numMaxConnect");
            this.numMaxConnect.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numMaxConnect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxConnect.Name = "numMaxConnect";
            this.numMaxConnect.ReadOnly = true;
            this.numMaxConnect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbValueRead
            // 
            this.cmbValueRead.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbValueRead.AutoCompleteCustomSource"),
            resources.GetString("cmbValueRead.AutoCompleteCustomSource1")});
            this.cmbValueRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbValueRead, "cmbValueRead");
            this.cmbValueRead.FormattingEnabled = true;
            this.cmbValueRead.Items.AddRange(new object[] {
            resources.GetString("cmbValueRead.Items"),
            resources.GetString("cmbValueRead.Items1")});
            this.cmbValueRead.Name = "cmbValueRead";
            // 
            // cmbCommSpeed
            // 
            this.cmbCommSpeed.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbCommSpeed.AutoCompleteCustomSource"),
            resources.GetString("cmbCommSpeed.AutoCompleteCustomSource1")});
            this.cmbCommSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCommSpeed, "cmbCommSpeed");
            this.cmbCommSpeed.FormattingEnabled = true;
            this.cmbCommSpeed.Items.AddRange(new object[] {
            resources.GetString("cmbCommSpeed.Items"),
            resources.GetString("cmbCommSpeed.Items1"),
            resources.GetString("cmbCommSpeed.Items2")});
            this.cmbCommSpeed.Name = "cmbCommSpeed";
            // 
            // cmbCommPort
            // 
            this.cmbCommPort.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbCommPort.AutoCompleteCustomSource"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource1"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource2"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource3"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource4"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource5"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource6"),
            resources.GetString("cmbCommPort.AutoCompleteCustomSource7")});
            this.cmbCommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCommPort, "cmbCommPort");
            this.cmbCommPort.FormattingEnabled = true;
            this.cmbCommPort.Items.AddRange(new object[] {
            resources.GetString("cmbCommPort.Items"),
            resources.GetString("cmbCommPort.Items1"),
            resources.GetString("cmbCommPort.Items2"),
            resources.GetString("cmbCommPort.Items3"),
            resources.GetString("cmbCommPort.Items4"),
            resources.GetString("cmbCommPort.Items5"),
            resources.GetString("cmbCommPort.Items6"),
            resources.GetString("cmbCommPort.Items7"),
            resources.GetString("cmbCommPort.Items8"),
            resources.GetString("cmbCommPort.Items9"),
            resources.GetString("cmbCommPort.Items10"),
            resources.GetString("cmbCommPort.Items11"),
            resources.GetString("cmbCommPort.Items12"),
            resources.GetString("cmbCommPort.Items13"),
            resources.GetString("cmbCommPort.Items14"),
            resources.GetString("cmbCommPort.Items15")});
            this.cmbCommPort.Name = "cmbCommPort";
            this.cmbCommPort.Click += new System.EventHandler(this.btnportset_Click);
            // 
            // lblReading
            // 
            resources.ApplyResources(this.lblReading, "lblReading");
            this.lblReading.Name = "lblReading";
            // 
            // lblCommSpeed
            // 
            resources.ApplyResources(this.lblCommSpeed, "lblCommSpeed");
            this.lblCommSpeed.Name = "lblCommSpeed";
            // 
            // lblCommPort
            // 
            resources.ApplyResources(this.lblCommPort, "lblCommPort");
            this.lblCommPort.Name = "lblCommPort";
            // 
            // lblMaxConnect
            // 
            resources.ApplyResources(this.lblMaxConnect, "lblMaxConnect");
            this.lblMaxConnect.Name = "lblMaxConnect";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(90)))), ((int)(((byte)(16)))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(90)))), ((int)(((byte)(16)))));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(90)))), ((int)(((byte)(16)))));
            this.label3.Name = "label3";
            // 
            // formOpening
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlCommCondition);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnportset);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.statusStripOpening);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formOpening";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formOpening_FormClosing);
            this.Load += new System.EventHandler(this.formOpening_Load);
            this.statusStripOpening.ResumeLayout(false);
            this.statusStripOpening.PerformLayout();
            this.pnlCommCondition.ResumeLayout(false);
            this.pnlCommCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxConnect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStripOpening;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMakerName;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelState;
        internal System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnportset;
        internal System.Windows.Forms.Panel pnlCommCondition;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.NumericUpDown numMaxConnect;
        internal System.Windows.Forms.ComboBox cmbValueRead;
        internal System.Windows.Forms.ComboBox cmbCommSpeed;
        internal System.Windows.Forms.ComboBox cmbCommPort;
        internal System.Windows.Forms.Label lblReading;
        internal System.Windows.Forms.Label lblCommSpeed;
        internal System.Windows.Forms.Label lblCommPort;
        internal System.Windows.Forms.Label lblMaxConnect;
        internal System.Windows.Forms.ComboBox cmbCommDatabitParity;
        internal System.Windows.Forms.Label lblCommDatabitParity;
        internal System.Windows.Forms.ComboBox cmbCommProtocol;
        internal System.Windows.Forms.Label lblCommProtocol;
        internal System.Windows.Forms.ComboBox cmbCommStop;
        internal System.Windows.Forms.Label lblCommStopbit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cmbCommTimeout;
        internal System.Windows.Forms.Label lblCommTimeout;
    }
}
