/*
 * Modeless tool window that writes one unit's currently shown setting values to other responding
 * units. LoadProc fills the source combo and the target checklist from the same list, so both
 * index into _lstUnits. OK picks the dictionary the source is displayed from, then writes it to
 * each checked target in turn with ThreadWrite.WriteUnit, with the form and its owner disabled
 * throughout. Closing only hides the window unless EndFlag has been set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// 機器間設定値コピー（コピー元の設定値をコピー先の機器へ書き込む）
    /// </summary>
    public class formSubDisp_Copy : Form
    {
        private TaskMgr _task;
        private bool _bEndFlag;

        // コンボ・リストの並びに対応する機器番号
        private List<int> _lstUnits = new List<int>();

        public bool EndFlag { set { _bEndFlag = value; } }

        #region  ----- InitLang -----
        private void InitLang_formSubDisp_Copy()
        {
            this.Text       = Properties.Resources.SubDisp_Copy_000_formSubDisp_Copy;
            btnEND.Text     = Properties.Resources.SubDisp_Copy_001_btnEND;
            btnOK.Text      = Properties.Resources.SubDisp_Copy_002_btnOK;
            groupBox1.Text  = Properties.Resources.SubDisp_Copy_003_groupBox1;
            groupBox3.Text  = Properties.Resources.SubDisp_Copy_004_groupBox3;
        }
        #endregion

        public formSubDisp_Copy(TaskMgr task)
        {
            InitializeComponent();

            InitLang_formSubDisp_Copy();

            _task = task;
        }

        /// <summary>
        /// 応答している機器の一覧を作り直し、設定画面の機器を選択する
        /// </summary>
        public void LoadProc()
        {
            Common.FillUnitList(_task, cmbSource, _lstUnits);
            clbTarget.Items.Clear();
            // The targets mirror the combo entries one for one, all unchecked, which keeps the
            // shared index mapping.
            foreach (object name in cmbSource.Items) clbTarget.Items.Add(name, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing happens when no source is selected, for example when no unit responded.
            if (cmbSource.SelectedIndex < 0) return;
            int nSource = _lstUnits[cmbSource.SelectedIndex];

            // コピー先（コピー元は除く）
            List<int> lstTargets = new List<int>();
            foreach (int idx in clbTarget.CheckedIndices)
            {
                // A checked source is dropped without notice, so checking only the source ends in
                // the msg022 warning.
                if (_lstUnits[idx] != nSource) lstTargets.Add(_lstUnits[idx]);
            }
            if (lstTargets.Count == 0)
            {
                MessageBox.Show(Properties.Resources.msg022, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // コピー元の表示中の値を、1台ずつ書き込む
            Dictionary<string, short> dicSrc = GetShownDic(nSource);
            // The source dictionary is chosen once, before the loop. The UI stays disabled for the
            // whole transfer, and finally re-enables it even if a write throws.
            SetBusy(true);
            try
            {
                foreach (int nTarget in lstTargets)
                {
                    string prevName = _task.SourceEqName[nTarget];
                    // The target's source name is set before the write and restored to its
                    // previous value when the write fails.
                    _task.SourceEqName[nTarget] = _task.EqNames[nSource - 1];
                    ThreadWrite started = null;
                    // The callback hands back the ThreadWrite instance, so its Abort flag can be
                    // checked after a failure.
                    if (!ThreadWrite.WriteUnit(_task, nTarget, dicSrc, nSource, ERDFs._CopyData, tw => started = tw))
                    {
                        _task.SourceEqName[nTarget] = prevName;
                        // An aborted write skips all remaining targets; any other failure moves on
                        // to the next target.
                        if (started.Abort) break;
                    }
                }
            }
            finally
            {
                SetBusy(false);
            }
        }

        /// <summary>
        /// 機器の表示中の値を持つ辞書
        /// </summary>
        private Dictionary<string, short> GetShownDic(int nEqNo)
        {
            // Picks the dictionary that matches where the unit's shown values came from; device
            // reads (_THTFile) fall through to DataRD.
            switch (_task.RDFStat[nEqNo])
            {
                case ERDFs._CopyData: return _task.DataCopy;
                case ERDFs._ReadFile: return _task.DataRead;
                case ERDFs._NoneFile: return _task.DataDefaut;
                default: return _task.DataRD;
            }
        }

        /// <summary>
        /// 転送中はボタンと設定画面を止める（設定画面の再描画が DataRD/DataTemporary を差し替えるため）
        /// </summary>
        private void SetBusy(bool bBusy)
        {
            btnOK.Enabled = !bBusy;
            btnEND.Enabled = !bBusy;
            cmbSource.Enabled = !bBusy;
            clbTarget.Enabled = !bBusy;
            if (this.Owner != null) this.Owner.Enabled = !bBusy;
        }

        private void btnEND_Click(object sender, EventArgs e)
        {
            // Hiding keeps the instance and its lists for the next LoadProc.
            this.Hide();
        }

        private void formSubDisp_Copy_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_bEndFlag)
            {
                // Without EndFlag, a close such as one from the title bar is cancelled and turned
                // into a hide.
                e.Cancel = true;
                this.Hide();
            }
        }

        #region コントロール配置
        private GroupBox groupBox1;
        private ComboBox cmbSource;
        private GroupBox groupBox3;
        private CheckedListBox clbTarget;
        private Button btnOK;
        private Button btnEND;

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            cmbSource = new ComboBox();
            groupBox3 = new GroupBox();
            clbTarget = new CheckedListBox();
            btnOK = new Button();
            btnEND = new Button();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();

            // コピー元
            groupBox1.Location = new Point(12, 12);
            groupBox1.Size = new Size(260, 56);
            groupBox1.Controls.Add(cmbSource);
            cmbSource.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSource.Location = new Point(10, 22);
            cmbSource.Size = new Size(240, 21);

            // コピー先
            groupBox3.Location = new Point(12, 76);
            groupBox3.Size = new Size(260, 200);
            groupBox3.Controls.Add(clbTarget);
            clbTarget.CheckOnClick = true;
            clbTarget.Location = new Point(10, 22);
            clbTarget.Size = new Size(240, 168);

            btnOK.Location = new Point(12, 286);
            btnOK.Size = new Size(90, 28);
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            btnEND.Location = new Point(182, 286);
            btnEND.Size = new Size(90, 28);
            btnEND.UseVisualStyleBackColor = true;
            btnEND.Click += new EventHandler(btnEND_Click);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(186, 215, 166);
            ClientSize = new Size(284, 326);
            Controls.Add(groupBox1);
            Controls.Add(groupBox3);
            Controls.Add(btnOK);
            Controls.Add(btnEND);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "formSubDisp_Copy";
            FormClosing += new FormClosingEventHandler(formSubDisp_Copy_FormClosing);

            groupBox1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
