/*
 * Modal dialog for entering one new value for one item of one unit. On Load it asks TaskMgr for
 * the item's range and unit to label the entry box. OK parses the entry and checks it against the
 * same range before returning it, and Cancel or Escape closes with DialogResult.Cancel.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// Value-entry dialog for one item of one unit. The caller sets DispMode, EqNo, nCom and
    /// CurrentValue before ShowDialog; on DialogResult.OK the accepted entry is in SettingValue.
    /// </summary>
    public class formSettingDisp : Form
    {
        /// <summary>
        /// 表示モード
        /// </summary>
        public enum EDispMode
        {
            /// <summary>
            /// The only mode; the constructor selects it.
            /// </summary>
            VALUE
        }

        private TaskMgr _task;

        private Label Label1;
        private Label lblRange;
        private Label Label3;
        internal TextBox txtValue;
        private Label lblUnit;
        internal Button cmdOk;
        internal Button cmdCancel;

        /// <summary>
        /// 表示モード
        /// </summary>
        public EDispMode DispMode { get; set; }

        /// <summary>
        /// 機器番号
        /// </summary>
        public int EqNo { get; set; }

        /// <summary>
        /// 項目番号
        /// </summary>
        public ushort nCom { get; set; }

        private short _nCurrentValue;

        /// <summary>
        /// 現在値。Setting it also fills the entry box.
        /// </summary>
        public short CurrentValue
        {
            get { return _nCurrentValue; }
            set
            {
                _nCurrentValue = value;
                // Invariant culture writes no grouping separators, so the OK check, which also
                // parses with the invariant culture, reads the text back unchanged.
                txtValue.Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 設定値（OK時のみ有効）
        /// </summary>
        public short SettingValue { get; set; }

        #region  ----- InitLang -----
        private void InitLang_formSettingDisp()
        {
            this.Text                  = Properties.Resources.SettingDisp_000_formSettingDisp;
            Label1.Text                = Properties.Resources.SettingDisp_001_Label1;
            Label3.Text                = Properties.Resources.SettingDisp_002_Label3;
            cmdOk.Text                 = Properties.Resources.SettingDisp_003_cmdOk;
            cmdCancel.Text             = Properties.Resources.SettingDisp_004_cmdCancel;
        }
        #endregion

        public formSettingDisp(TaskMgr task)
        {
            InitializeComponent();

            InitLang_formSettingDisp();
            _task = task;
            DispMode = EDispMode.VALUE;
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 20);
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(118, 15);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(180, 20);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(12, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(100, 20);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(118, 45);
            this.txtValue.MaxLength = 10;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 23);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(224, 48);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(74, 20);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(132, 84);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 28);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(218, 84);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 28);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // formSettingDisp
            // 
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(310, 124);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettingDisp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.formSettingDisp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Range and unit are taken here because the caller sets EqNo and nCom after the
        /// constructor. Example: Lower 0, Upper 95, Digit 0 gives "0 - 95".
        /// </summary>
        private void formSettingDisp_Load(object sender, EventArgs e)
        {
            RANGE range = _task.MakeRange(EqNo, nCom);
            // Digit sets the number of decimals shown, and a negative Digit is clamped to 0; for
            // example, Digit 1 with Lower 0 and Upper 95 shows "0.0 - 95.0".
            string fmt = "F" + Math.Max((short)0, range.Digit);
            lblRange.Text = range.Lower.ToString(fmt, CultureInfo.InvariantCulture) + " - "
                          + range.Upper.ToString(fmt, CultureInfo.InvariantCulture);
            lblUnit.Text = _task.MakeUnit(EqNo, nCom);

            // The current value is selected so typing replaces it.
            this.ActiveControl = txtValue;
            txtValue.SelectAll();
        }

        /// <summary>
        /// Accepts a whole number inside Lower..Upper (both included). An empty or non-numeric
        /// entry gives msg019 and an out-of-range one msg020; the dialog then stays open with
        /// DialogResult None. An accepted value is returned in SettingValue with DialogResult OK.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            long lValue;
            // Only an optional leading sign and digits are accepted, so "12.5" or "1,000" fails.
            // Parsing into long lets a value beyond the short range be reported as out of range
            // rather than as a parse error.
            if (!long.TryParse(txtValue.Text.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out lValue))
            {
                MessageBox.Show(Properties.Resources.msg019, Properties.Resources.msg000,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }

            RANGE range = _task.MakeRange(EqNo, nCom);
            // Both the item's range and the short limits must hold; with a range of 0..95, both 96
            // and 40000 are rejected, while 95 is accepted.
            if (lValue < range.Lower || lValue > range.Upper ||
                lValue < short.MinValue || lValue > short.MaxValue)
            {
                MessageBox.Show(Properties.Resources.msg020, Properties.Resources.msg000,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }

            SettingValue = (short)lValue;
            // Assigning DialogResult is what ends ShowDialog for the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult also gives Cancel, including when Escape triggers it
            // as CancelButton; SettingValue is left unchanged.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
