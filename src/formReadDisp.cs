using System;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// Progress window of ThreadRead and ThreadWrite. It is created, shown and closed on the
    /// worker thread, which pumps it with Application.DoEvents after each item; the worker polls
    /// CancelFlag between items.
    /// </summary>
    public class formReadDisp : Form
    {
        private TaskMgr _task;

        /// <summary>
        /// 中断要求フラグ
        /// </summary>
        private bool _bCancel;

        private Label Label1;
        private Label lblMsg;
        private ProgressBar prgProgress;
        internal Label lblpercent;
        private Button cmdCancel;

        #region  ----- InitLang -----
        private void InitLang_formReadDisp()
        {
            this.Text                  = Properties.Resources.ReadDisp_000_formReadDisp;
            Label1.Text                = Properties.Resources.ReadDisp_001_Label1;
            lblMsg.Text                = Properties.Resources.ReadDisp_002_lblMsg;
            cmdCancel.Text             = Properties.Resources.SettingDisp_004_cmdCancel;
        }
        #endregion

        public formReadDisp(TaskMgr task)
        {
            InitializeComponent();

            InitLang_formReadDisp();
            _task = task;
            _bCancel = false;
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            this.lblpercent = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(336, 20);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 34);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(336, 20);
            // 
            // prgProgress
            // 
            this.prgProgress.Location = new System.Drawing.Point(12, 60);
            this.prgProgress.Maximum = 100;
            this.prgProgress.Minimum = 0;
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(336, 22);
            // 
            // lblpercent
            // 
            this.lblpercent.Location = new System.Drawing.Point(12, 92);
            this.lblpercent.Name = "lblpercent";
            this.lblpercent.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(268, 88);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 28);
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // formReadDisp
            // 
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.lblpercent);
            this.Controls.Add(this.cmdCancel);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formReadDisp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ClientSize = new System.Drawing.Size(360, 128);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 表示メッセージ（"Reading..." / "Writing..."）。It replaces the first line, whose
        /// default text only fits a read.
        /// </summary>
        public string Message
        {
            set { Label1.Text = value; }
        }

        /// <summary>
        /// 進捗値（0～100）。Values outside the range are clamped.
        /// </summary>
        public double ProgressValue
        {
            set
            {
                prgProgress.Value = (int)Math.Max(0.0, Math.Min(100.0, value));
            }
        }

        /// <summary>
        /// true once the Cancel button was clicked.
        /// </summary>
        public bool CancelFlag
        {
            get { return _bCancel; }
        }

        /// <summary>
        /// Shows the window non-modally on the calling thread and paints it once. The caller keeps
        /// it alive with Application.DoEvents.
        /// </summary>
        public void ShowScreen()
        {
            this.Show();
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        public void CloseScreen()
        {
            this.Close();
        }

        /// <summary>
        /// Only raises the flag; the worker stops before its next item.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            _bCancel = true;
            cmdCancel.Enabled = false;
        }
    }
}
