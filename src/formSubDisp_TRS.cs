/*
 * Lets the person pick one answering unit and then either read its settings from that unit or
 * write it settings taken from a copy or a file read. Both transfers keep the UI thread waiting in
 * place: Receive polls the TaskMgr read thread with DoEvents, and Send waits in
 * ThreadWrite.WriteUnit. SetBusy leaves only STOP usable while a transfer runs, and STOP finds the
 * running transfer through _threadWrite or _bReading. The window hides instead of closing until
 * EndFlag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// 設定値の送信・受信（選択した1台）
    /// </summary>
    public class formSubDisp_TRS : Form
    {
        private TaskMgr _task;
        private bool _bEndFlag;

        // コンボの並びに対応する機器番号
        private List<int> _lstUnits = new List<int>();

        // 送信中のスレッド（STOP用）、受信中フラグ、STOP要求
        private ThreadWrite _threadWrite;
        /// <summary>
        /// _bReading is true only while Receive waits in its polling loop. _bStopReq is cleared
        /// when each receive starts and checked once the loop ends.
        /// </summary>
        private bool _bReading;
        private bool _bStopReq;

        public bool EndFlag { set { _bEndFlag = value; } }

        #region  ----- InitLang -----
        private void InitLang_formSubDisp_TRS()
        {
            this.Text       = Properties.Resources.SubDisp_TRS_000_formSubDisp_TRS;
            btnEND.Text     = Properties.Resources.SubDisp_TRS_001_btnEND;
            btnReci.Text    = Properties.Resources.SubDisp_TRS_002_btnReci;
            btnSend.Text    = Properties.Resources.SubDisp_TRS_003_btnSend;
            btnSTOP.Text    = Properties.Resources.SubDisp_TRS_004_btnSTOP;
            Label1.Text     = Properties.Resources.SubDisp_TRS_005_Label1;
        }
        #endregion

        public formSubDisp_TRS(TaskMgr task)
        {
            InitializeComponent();

            // Runs after InitializeComponent because it writes to controls that method creates.
            InitLang_formSubDisp_TRS();

            _task = task;
        }

        /// <summary>
        /// 応答している機器の一覧を作り直し、設定画面の機器を選択する
        /// </summary>
        public void LoadProc()
        {
            Common.FillUnitList(_task, cmbUnit, _lstUnits);
        }

        private int SelectedUnit()
        {
            // Returns 0 when nothing is selected, and Receive and Send treat that as no unit
            // because unit numbers start at 1.
            if (cmbUnit.SelectedIndex < 0) return 0;
            return _lstUnits[cmbUnit.SelectedIndex];
        }

        /// <summary>
        /// 受信：機器から12項目を読み込む
        /// </summary>
        internal void Receive()
        {
            int nEqNo = SelectedUnit();
            if (nEqNo < 1) return;

            // Busy is set before the connection check so the finally re-enables the controls and
            // requests a refresh on every exit, including the msg023 return.
            SetBusy(true);
            try
            {
                if (!_task.Sendcomm.ConnectChk(nEqNo))
                {
                    MessageBox.Show(Properties.Resources.msg023, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                _bStopReq = false;
                _bReading = true;
                _task.ThreadReadStart(nEqNo, _task.GetItemList(EListType._OnlineRD, 0), true);
                // The read runs on TaskMgr's thread. Sleeping 100 ms and pumping messages keeps
                // the window alive and lets a STOP click run inside this loop, while SetBusy keeps
                // every other button disabled so Receive and Send cannot re-enter.
                while (_task.ThreadReadState == EThreadState.Processing)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                _bReading = false;

                // STOP (ThreadReadEnd) の後は End になるので STOP 要求も中断とみなす
                if (_bStopReq || _task.ThreadReadState == EThreadState.Abort)
                {
                    _task.ReadCancel(nEqNo);
                    _task.ReadStat[nEqNo] = false;
                    _task.RDFStat[nEqNo] = ERDFs._NoneFile;
                }
                else
                {
                    // A completed read marks the data as _THTFile, which Send refuses, so
                    // receiving alone never enables a send.
                    _task.ReadStat[nEqNo] = true;
                    _task.RDFStat[nEqNo] = ERDFs._THTFile;
                }
            }
            finally
            {
                _bReading = false;
                SetBusy(false);
                _task.SubDispUpdateReq = true;
            }
        }

        /// <summary>
        /// 送信：ファイル読込み・コピーの値を機器へ書き込む
        /// </summary>
        internal void Send()
        {
            int nEqNo = SelectedUnit();
            if (nEqNo < 1) return;

            ERDFs prevStat = _task.RDFStat[nEqNo];
            // Only data from a copy or a file read may be written. Any other state, including
            // _THTFile after a receive, shows msg048 and writes nothing.
            if (prevStat != ERDFs._CopyData && prevStat != ERDFs._ReadFile)
            {
                MessageBox.Show(Properties.Resources.msg048, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Dictionary<string, short> dicSrc = (prevStat == ERDFs._CopyData) ? _task.DataCopy : _task.DataRead;

            SetBusy(true);
            try
            {
                // The callback hands the write thread to this form so btnSTOP_Click can abort it
                // while WriteUnit runs; once WriteUnit returns, the finally clears it.
                ThreadWrite.WriteUnit(_task, nEqNo, dicSrc, nEqNo, prevStat, tw => _threadWrite = tw);
            }
            finally
            {
                _threadWrite = null;
                SetBusy(false);
            }
        }

        /// <summary>
        /// 転送中はボタンと設定画面を止める（設定画面の再描画が DataRD/DataTemporary を差し替えるため）
        /// </summary>
        private void SetBusy(bool bBusy)
        {
            btnReci.Enabled = !bBusy;
            btnSend.Enabled = !bBusy;
            btnEND.Enabled = !bBusy;
            cmbUnit.Enabled = !bBusy;
            // STOP is enabled the opposite way to the other controls, so it is usable only during
            // a transfer.
            btnSTOP.Enabled = bBusy;
            if (this.Owner != null) this.Owner.Enabled = !bBusy;
        }

        private void btnReci_Click(object sender, EventArgs e)
        {
            Receive();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Send();
        }

        private void btnSTOP_Click(object sender, EventArgs e)
        {
            // The field is read once so the started thread keeps the same instance even if Send's
            // finally clears the field.
            ThreadWrite tw = _threadWrite;
            if (tw != null)
            {
                // WriteAbort は Join するので UI スレッド以外から呼ぶ
                new Thread(tw.WriteAbort) { IsBackground = true }.Start();
            }
            else if (_bReading)
            {
                // The flag is set before ThreadReadEnd so the check after Receive's loop treats
                // the read as stopped.
                _bStopReq = true;
                _task.ThreadReadEnd();
            }
        }

        private void btnEND_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, which keeps the form and its unit list for the next
            // LoadProc.
            this.Hide();
        }

        private void formSubDisp_TRS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_bEndFlag)
            {
                // Until the owner sets EndFlag, the close box only hides the window so it can be
                // shown again.
                e.Cancel = true;
                this.Hide();
            }
        }

        #region コントロール配置
        private Label Label1;
        private ComboBox cmbUnit;
        private Button btnReci;
        private Button btnSend;
        private Button btnSTOP;
        private Button btnEND;

        /// <summary>
        /// DropDownList limits cmbUnit to listed entries, so its index always matches _lstUnits.
        /// btnSTOP starts disabled to match SetBusy(false).
        /// </summary>
        private void InitializeComponent()
        {
            Label1 = new Label();
            cmbUnit = new ComboBox();
            btnReci = new Button();
            btnSend = new Button();
            btnSTOP = new Button();
            btnEND = new Button();
            SuspendLayout();

            Label1.Location = new Point(12, 12);
            Label1.Size = new Size(384, 30);

            cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUnit.Location = new Point(12, 48);
            cmbUnit.Size = new Size(240, 21);

            btnReci.Location = new Point(12, 84);
            btnReci.Size = new Size(90, 28);
            btnReci.UseVisualStyleBackColor = true;
            btnReci.Click += new EventHandler(btnReci_Click);

            btnSend.Location = new Point(110, 84);
            btnSend.Size = new Size(90, 28);
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += new EventHandler(btnSend_Click);

            btnSTOP.Location = new Point(208, 84);
            btnSTOP.Size = new Size(90, 28);
            btnSTOP.UseVisualStyleBackColor = true;
            btnSTOP.Enabled = false;
            btnSTOP.Click += new EventHandler(btnSTOP_Click);

            btnEND.Location = new Point(306, 84);
            btnEND.Size = new Size(90, 28);
            btnEND.UseVisualStyleBackColor = true;
            btnEND.Click += new EventHandler(btnEND_Click);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(186, 215, 166);
            ClientSize = new Size(408, 124);
            Controls.Add(Label1);
            Controls.Add(cmbUnit);
            Controls.Add(btnReci);
            Controls.Add(btnSend);
            Controls.Add(btnSTOP);
            Controls.Add(btnEND);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "formSubDisp_TRS";
            FormClosing += new FormClosingEventHandler(formSubDisp_TRS_FormClosing);

            ResumeLayout(false);
        }
        #endregion
    }
}
