/*
 * Tool window that saves the shown setting values of one unit, or of all responding units, to a
 * comma-separated text file, and loads such a file back into TaskMgr.DataRead. The bAll flag,
 * fixed at construction, chooses between a unit combo and a label that share the same spot.
 * SaveFile writes every item of the full read list for each chosen unit, taken from the dictionary
 * that unit is shown from. LoadFile parses and validates the whole file before changing anything,
 * then marks each loaded unit as read from file. Closing only hides the window unless EndFlag is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// 設定値の保存・読込み（1台 / 応答している全機器）
    /// ファイル形式：1行目 "JALLEZA-SETDATA,1"、以降 1行1項目 "機器番号,項目番号,値"
    /// </summary>
    public class formSubDisp_LoadSave : Form
    {
        /// <summary>
        /// LoadFile compares the trimmed first line with this string exactly, so a file without
        /// this header is refused.
        /// </summary>
        internal const string FILE_HEADER = "JALLEZA-SETDATA,1";
        /// <summary>
        /// Standard dialog filter pairs: CSV files first, then all files.
        /// </summary>
        private const string FILE_FILTER = "Setting data (*.csv)|*.csv|All files (*.*)|*.*";

        private TaskMgr _task;
        private bool _bEndFlag;
        private bool _bAll;         // true: 全機器、false: 1台

        // コンボの並びに対応する機器番号
        private List<int> _lstUnits = new List<int>();

        public bool EndFlag { set { _bEndFlag = value; } }

        #region  ----- InitLang -----
        private void InitLang_formSubDisp_LoadSave()
        {
            this.Text           = Properties.Resources.SubDisp_LoadSave_000_formSubDisp_LoadSave;
            btnEnd.Text         = Properties.Resources.SubDisp_LoadSave_001_btnEnd;
            btnLoad.Text        = Properties.Resources.SubDisp_LoadSave_002_btnLoad;
            btnSave.Text        = Properties.Resources.SubDisp_LoadSave_003_btnSave;
            lbl1fileName.Text   = Properties.Resources.SubDisp_LoadSave_004_lbl1fileName;
            lbl95unit.Text      = Properties.Resources.SubDisp_LoadSave_005_lbl95unit;
        }
        #endregion

        public formSubDisp_LoadSave(TaskMgr task, bool bAll)
        {
            InitializeComponent();

            InitLang_formSubDisp_LoadSave();

            _task = task;
            _bAll = bAll;
            // Only one of the two controls at the shared location is visible, matching the mode.
            cmbUnit.Visible = !bAll;
            lbl95unit.Visible = bAll;
        }

        /// <summary>
        /// 応答している機器の一覧を作り直し、設定画面の機器を選択する
        /// </summary>
        public void LoadProc()
        {
            // In all-units mode the combo is hidden but is still filled.
            Common.FillUnitList(_task, cmbUnit, _lstUnits);
        }

        /// <summary>
        /// 1台モードで選択中の機器番号（未選択は 0）
        /// </summary>
        private int SelectedUnit()
        {
            // Returning 0 lets callers treat "no unit" as any number below 1.
            if (cmbUnit.SelectedIndex < 0) return 0;
            return _lstUnits[cmbUnit.SelectedIndex];
        }

        /// <summary>
        /// 設定値をファイルへ保存する
        /// </summary>
        internal bool SaveFile(string path)
        {
            List<int> lstUnits = new List<int>();
            if (_bAll)
            {
                // All-units mode saves every responding unit, and one-unit mode saves only the
                // selection; if neither gives a unit, false is returned without writing a file.
                foreach (short nEq in _task.RunItemArr) lstUnits.Add(nEq);
            }
            else if (SelectedUnit() > 0)
            {
                lstUnits.Add(SelectedUnit());
            }
            if (lstUnits.Count == 0) return false;

            List<string> lines = new List<string>();
            lines.Add(FILE_HEADER);
            foreach (int nEq in lstUnits)
            {
                Dictionary<string, short> dic = GetShownDic(nEq);
                // Every item of the _AllRD list is written, so a file has one line per unit per
                // item; for example, 2 units and 30 items give 61 lines including the header.
                foreach (ComRWInf info in _task.GetItemList(EListType._AllRD))
                {
                    // Keys follow GetDicKey, so unit 2, item 15 reads "02_015".
                    short val = dic[Common.GetDicKey(nEq, info.nCom)];
                    // Invariant culture writes a negative value as "-5", with no locale-specific
                    // sign.
                    lines.Add(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", nEq, info.nCom, val));
                }
            }

            try
            {
                // Any write error becomes false, which the caller reports as msg044.
                File.WriteAllLines(path, lines);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルから設定値を読み込む（形式が違えば何も変えずに false）
        /// </summary>
        internal bool LoadFile(string path)
        {
            string[] lines;
            try
            {
                // Any read error becomes false before anything has been parsed.
                lines = File.ReadAllLines(path);
            }
            catch (Exception)
            {
                return false;
            }
            // A file with only a header line, or with any other first line, is refused.
            if (lines.Length < 2 || lines[0].Trim() != FILE_HEADER) return false;

            List<ComRWInf> lstItems = _task.GetItemList(EListType._AllRD);
            // Item numbers of the full read list; every unit in the file must have exactly this
            // set.
            List<ushort> lstComs = lstItems.ConvertAll(x => x.nCom);

            // 機器番号 → (項目番号 → 値)
            SortedDictionary<int, Dictionary<ushort, short>> data = new SortedDictionary<int, Dictionary<ushort, short>>();
            // Lines after the header are parsed into data first, and any bad line returns false
            // before DataRead is touched.
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // Blank lines, including a trailing one, are skipped.
                if (line.Length == 0) continue;

                string[] f = line.Split(',');
                int nEq;
                ushort nCom;
                short val;
                // Each line must be exactly three comma-separated integers: "3,15,-20" gives unit
                // 3, item 15, value -20, while "3,15" or "3,15,1.5" rejects the whole file.
                if (f.Length != 3
                    || !int.TryParse(f[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nEq)
                    || !ushort.TryParse(f[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nCom)
                    || !short.TryParse(f[2].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out val))
                {
                    return false;
                }
                // The unit must be at least 1 and below EqNames.Length, and the item must belong
                // to the full read list.
                if (nEq < 1 || nEq >= _task.EqNames.Length || !lstComs.Contains(nCom)) return false;

                if (!data.ContainsKey(nEq)) data[nEq] = new Dictionary<ushort, short>();
                if (data[nEq].ContainsKey(nCom)) return false;      // 同じ項目が2回
                data[nEq][nCom] = val;
            }

            // 各機器とも全項目がそろっていること
            if (data.Count == 0) return false;
            // Duplicates were refused and every item is known, so a count equal to lstComs.Count
            // means the unit is complete; with 30 items, a unit with 29 lines fails the load.
            foreach (Dictionary<ushort, short> items in data.Values)
            {
                if (items.Count != lstComs.Count) return false;
            }
            // 1台モード：1台分のファイルを選択中の機器へ読み込む
            if (!_bAll && (data.Count != 1 || SelectedUnit() < 1)) return false;

            // From here on the file is accepted. In one-unit mode, the single unit in the file
            // goes to the selected unit whatever its number in the file, so a file for unit 5
            // loads into unit 2.
            foreach (KeyValuePair<int, Dictionary<ushort, short>> unit in data)
            {
                int nTarget = _bAll ? unit.Key : SelectedUnit();
                foreach (KeyValuePair<ushort, short> item in unit.Value)
                {
                    _task.DataRead[Common.GetDicKey(nTarget, item.Key)] = item.Value;
                }
                // Marking the unit as _ReadFile makes GetShownDic use DataRead for it from now on.
                _task.RDFStat[nTarget] = ERDFs._ReadFile;
            }
            // The update request is raised only after every unit has been stored.
            _task.SubDispUpdateReq = true;
            return true;
        }

        /// <summary>
        /// 機器の表示中の値を持つ辞書
        /// </summary>
        private Dictionary<string, short> GetShownDic(int nEqNo)
        {
            // Same choice as on the copy screen: the dictionary that matches the unit's RDFStat,
            // with DataRD for device reads and any other value.
            switch (_task.RDFStat[nEqNo])
            {
                case ERDFs._CopyData: return _task.DataCopy;
                case ERDFs._ReadFile: return _task.DataRead;
                case ERDFs._NoneFile: return _task.DataDefaut;
                default: return _task.DataRD;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // Both file dialogs start in TaskMgr.SetDataDir.
                dlg.InitialDirectory = _task.SetDataDir;
                dlg.Filter = FILE_FILTER;
                dlg.DefaultExt = "csv";
                // Cancelling the dialog leaves everything unchanged.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;

                if (SaveFile(dlg.FileName))
                {
                    // The file-name box only ever shows the last file that was saved or loaded
                    // successfully.
                    txtFileName.Text = Path.GetFileName(dlg.FileName);
                    MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.msg044, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = _task.SetDataDir;
                dlg.Filter = FILE_FILTER;
                if (dlg.ShowDialog(this) != DialogResult.OK) return;

                // A refused file changes no data and shows msg047.
                if (LoadFile(dlg.FileName))
                {
                    txtFileName.Text = Path.GetFileName(dlg.FileName);
                    MessageBox.Show(Properties.Resources.msg045, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.msg047, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Hiding keeps the instance, so the next LoadProc reuses it.
            this.Hide();
        }

        private void formSubDisp_LoadSave_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_bEndFlag)
            {
                // Without EndFlag, a close is cancelled and turned into a hide.
                e.Cancel = true;
                this.Hide();
            }
        }

        #region コントロール配置
        private ComboBox cmbUnit;
        private Label lbl95unit;
        private Label lbl1fileName;
        private TextBox txtFileName;
        private Button btnLoad;
        private Button btnSave;
        private Button btnEnd;

        private void InitializeComponent()
        {
            cmbUnit = new ComboBox();
            lbl95unit = new Label();
            lbl1fileName = new Label();
            txtFileName = new TextBox();
            btnLoad = new Button();
            btnSave = new Button();
            btnEnd = new Button();
            SuspendLayout();

            // 1台：機器選択、全機器：ラベル（同じ位置、どちらか一方だけ表示）
            cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUnit.Location = new Point(12, 12);
            cmbUnit.Size = new Size(296, 21);

            lbl95unit.Location = new Point(12, 12);
            lbl95unit.Size = new Size(296, 21);
            lbl95unit.TextAlign = ContentAlignment.MiddleLeft;

            lbl1fileName.Location = new Point(12, 44);
            lbl1fileName.Size = new Size(296, 18);

            txtFileName.Location = new Point(12, 64);
            txtFileName.Size = new Size(296, 20);
            txtFileName.ReadOnly = true;

            btnLoad.Location = new Point(12, 98);
            btnLoad.Size = new Size(90, 28);
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += new EventHandler(btnLoad_Click);

            btnSave.Location = new Point(115, 98);
            btnSave.Size = new Size(90, 28);
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);

            btnEnd.Location = new Point(218, 98);
            btnEnd.Size = new Size(90, 28);
            btnEnd.UseVisualStyleBackColor = true;
            btnEnd.Click += new EventHandler(btnEnd_Click);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(186, 215, 166);
            ClientSize = new Size(320, 138);
            Controls.Add(cmbUnit);
            Controls.Add(lbl95unit);
            Controls.Add(lbl1fileName);
            Controls.Add(txtFileName);
            Controls.Add(btnLoad);
            Controls.Add(btnSave);
            Controls.Add(btnEnd);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "formSubDisp_LoadSave";
            FormClosing += new FormClosingEventHandler(formSubDisp_LoadSave_FormClosing);

            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
