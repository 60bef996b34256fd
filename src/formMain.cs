/*
 * Main window that drives the program's lifecycle on top of a single TaskMgr. On load, StartUp
 * shows the opening screen, waits for first-run communication settings, probes each unit up to
 * MaxConnect, and may read online values; it then starts periodic reading and the 500 ms refresh
 * timer. If ForceEnd is set at any point, the form closes. The menu handlers print, open the
 * settings screen, pause reading while the communication dialog is open, and start or stop a
 * logging timer. Closing stops the timers and ends monitoring only if startup finished.
 */
using System;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// メイン画面：起動処理、モニタ表示、定期読込み、ログ、印刷、終了
    /// </summary>
    public class formMain : Form
    {
        private TaskMgr _task;
        private formSubDisp_Set_New _settingDlg;
        /// <summary>
        /// Set only at the end of a successful StartUp; FormClosing checks it so that Monitor_end
        /// runs only after monitoring has really started.
        /// </summary>
        private bool _bStarted;

        internal tabSingleChannel tabSingle;
        internal Timer tmRefresh;
        internal Timer tmLogging;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnu_File;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuEnd;
        private ToolStripMenuItem mnu_Set;
        private ToolStripMenuItem mnuSetting;
        private ToolStripMenuItem mnuComm;
        private ToolStripMenuItem mnu_User;
        private ToolStripMenuItem mnuLogging;
        internal ToolStripMenuItem mnuLogStart;
        internal ToolStripMenuItem mnuLogStop;

        internal TaskMgr Task
        {
            get { return _task; }
        }

        #region  ----- InitLang -----
        private void InitLang_formMain()
        {
            this.Text = Properties.Resources.Main_000_formMain;
            mnu_File.Text = Properties.Resources.Main_001_mnu_File;
            mnuPrint.Text = Properties.Resources.Main_002_PrinterPToolStripMenuItem;
            mnuEnd.Text = Properties.Resources.Main_003_EndEToolStripMenuItem;
            mnu_Set.Text = Properties.Resources.Main_004_mnu_Set;
            mnuSetting.Text = Properties.Resources.Main_006_mnuSetting;
            mnuComm.Text = Properties.Resources.Main_015_CommunicationConditionCToolStripMenuItem;
            mnu_User.Text = Properties.Resources.Main_008_mnu_User;
            mnuLogging.Text = Properties.Resources.Main_009_LoggingLToolStripMenuItem;
            mnuLogStart.Text = Properties.Resources.Main_010_mnu_Start;
            mnuLogStop.Text = Properties.Resources.Main_011_mnu_FileStop;
        }
        #endregion

        public formMain()
        {
            InitializeComponent();
            InitLang_formMain();
            // The TaskMgr is created after the controls exist; it is StartUp, called from Load,
            // that puts it to work.
            _task = new TaskMgr();
        }

        private void InitializeComponent()
        {
            tabSingle = new tabSingleChannel();
            tmRefresh = new Timer();
            tmLogging = new Timer();
            mnuMain = new MenuStrip();
            mnu_File = new ToolStripMenuItem();
            mnuPrint = new ToolStripMenuItem(null, Properties.Resources.Print, mnuPrint_Click);
            mnuEnd = new ToolStripMenuItem(null, Properties.Resources.exit, mnuEnd_Click);
            mnu_Set = new ToolStripMenuItem();
            mnuSetting = new ToolStripMenuItem(null, Properties.Resources.setting_2, mnuSetting_Click);
            mnuComm = new ToolStripMenuItem(null, Properties.Resources.Portt, mnuComm_Click);
            mnu_User = new ToolStripMenuItem();
            mnuLogging = new ToolStripMenuItem(null, Properties.Resources.looging);
            mnuLogStart = new ToolStripMenuItem(null, null, mnuLogStart_Click);
            mnuLogStop = new ToolStripMenuItem(null, null, mnuLogStop_Click);
            mnu_File.DropDownItems.AddRange(new ToolStripItem[] { mnuPrint, mnuEnd });
            mnu_Set.DropDownItems.AddRange(new ToolStripItem[] { mnuSetting, mnuComm });
            mnuLogging.DropDownItems.AddRange(new ToolStripItem[] { mnuLogStart, mnuLogStop });
            mnu_User.DropDownItems.Add(mnuLogging);
            mnuMain.Items.AddRange(new ToolStripItem[] { mnu_File, mnu_Set, mnu_User });
            mnuLogStop.Enabled = false;
            tabSingle.Dock = DockStyle.Fill;
            tmRefresh.Interval = 500;
            tmRefresh.Tick += tmRefresh_Tick;
            tmLogging.Tick += tmLogging_Tick;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(tabSingle);
            this.Controls.Add(mnuMain);
            this.MainMenuStrip = mnuMain;
            this.Icon = Properties.Resources.THT_icon;
            this.Load += formMain_Load;
            this.FormClosing += formMain_FormClosing;
        }

        private void formMain_Load(object sender, EventArgs e)
        {
            if (!StartUp())
            {
                // Closing from Load still raises FormClosing, where _bStarted is false, so
                // Monitor_end is skipped.
                this.Close();
            }
        }

        /// <summary>
        /// 起動処理（オープニング画面を表示しながら通信条件の設定と機器の確認を行う）
        /// </summary>
        /// <returns>false：強制終了</returns>
        internal bool StartUp()
        {
            formOpening opening = new formOpening(_task);
            // The opening screen's communication panel is shown only when System.xml was missing.
            opening.pnlCommCondition.Visible = _task.SystemXML.bInitSystemFileFlag;
            opening.Show();
            // StartUp runs on the UI thread and blocks until it is done, so DoEvents is what lets
            // the opening form paint and respond.
            Application.DoEvents();

            // 初回起動時は通信条件が保存されるまで待つ
            while (_task.SystemXML.bInitSystemFileFlag && !_task.ForceEnd)
            {
                // Sleep plus DoEvents keeps the opening form usable; the loop ends when
                // bInitSystemFileFlag is cleared elsewhere or ForceEnd is set.
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }

            if (!_task.ForceEnd)
            {
                formSubDisp_Search.initialProc(_task);
                LoadComSet();

                // MaxConnect sets how many unit numbers, counting from 1, are probed below.
                _task.OCK.ConnectCnt = _task.SystemXML.Paramater.MaxConnect;
                for (int i = 0; i < _task.EqNames.Length; i++)
                {
                    // Every entry gets a default name made of the resource prefix and its 1-based
                    // number, so index 0 ends in "1".
                    _task.EqNames[i] = Properties.Resources.logDeviceName + (i + 1).ToString();
                }
                _task.OCK.MainSelectEqNo = 1;
                _task.OCK.SubSelectEqNo = 1;

                // 接続機器の確認
                for (int nEq = 1; nEq <= _task.OCK.ConnectCnt && !_task.ForceEnd; nEq++)
                {
                    _task.Sendcomm.ConnectChk(nEq);
                    // Progress is a percentage: with 4 units it shows 25 after unit 1 and 100
                    // after unit 4.
                    opening.ProgressValue = 100.0 * nEq / _task.OCK.ConnectCnt;
                    Application.DoEvents();
                }
                // RunItemArr is rebuilt from the probe results, and every later loop walks only
                // these responding units.
                _task.RunItemArr_update();

                // 値の取り込み
                if (_task.SystemXML.Paramater.ValueRead == 0)
                {
                    // Values are read now only when ValueRead is 0. Each unit's read runs on a
                    // thread and is waited on before the next unit starts.
                    foreach (short nEq in _task.RunItemArr)
                    {
                        if (_task.ForceEnd) break;
                        _task.ThreadReadStart(nEq, _task.GetItemList(EListType._OnlineRD, 0), false);
                        while (_task.ThreadReadState == EThreadState.Processing)
                        {
                            System.Threading.Thread.Sleep(50);
                            Application.DoEvents();
                        }
                        // The unit is marked as read, with its values coming from the device, so
                        // the value screens show it from DataRD.
                        _task.ReadStat[nEq] = true;
                        _task.RDFStat[nEq] = ERDFs._THTFile;
                    }
                }
            }

            opening.EndFlag = true;
            opening.Close();
            if (_task.ForceEnd)
            {
                return false;
            }

            // Tab setup and periodic reading start only after all startup reads have finished and
            // the opening screen is closed.
            tabSingle.InitializeProc(_task);
            tabSingle.LoadProc();
            _task.ThreadRegularReadingStart();
            tmRefresh.Start();
            _bStarted = true;
            return true;
        }

        private void LoadComSet()
        {
            _task.LoadComSet(_task.OCK.Com.Protocol, _task.OCK.Com.Port, _task.OCK.Com.Speed, _task.OCK.Com.Parity,
                             _task.OCK.Com.Databit, _task.OCK.Com.Stopbit, _task.OCK.Com.TimeOut, _task.OCK.Com.Sendwait);
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            // While MainDispEnable is false the redraw is skipped, but the timer keeps ticking.
            if (_task.MainDispEnable)
            {
                tabSingle.RefreshScreen();
            }
        }

        private void tmLogging_Tick(object sender, EventArgs e)
        {
            _task.Logging.WriteLogData(_task);
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            _task.Printset(this);
        }

        private void mnuEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {
            // The settings screen is created once and reused; LoadProc refreshes its contents on
            // every open.
            if (_settingDlg == null)
            {
                _settingDlg = new formSubDisp_Set_New(_task);
            }
            _settingDlg.LoadProc();
            _settingDlg.Show();
            _settingDlg.BringToFront();
        }

        /// <summary>
        /// 通信条件画面（独自の TaskMgr を持つので、その間は定期読込みを止めてポートを閉じる）
        /// </summary>
        private void mnuComm_Click(object sender, EventArgs e)
        {
            // Refresh and periodic reading are stopped before the port is closed, and ComPortOpen
            // records the closed state.
            tmRefresh.Stop();
            _task.ThreadRegularReadingEnd();
            _task.THTCom.PortClose();
            _task.ComPortOpen = false;

            using (formSubDisp_Search dlg = new formSubDisp_Search())
            {
                dlg.ShowDialog(this);
            }

            // System.xml is reloaded because the dialog may have saved new conditions. The port
            // settings are then reapplied and reading resumes, in the same order StartUp uses.
            _task._systemXML = new SystemXML();
            formSubDisp_Search.initialProc(_task);
            LoadComSet();
            _task.ThreadRegularReadingStart();
            tmRefresh.Start();
        }

        private void mnuLogStart_Click(object sender, EventArgs e)
        {
            // A new logging object is created on every start.
            _task.Logging = new logging(_task);
            // 定期読込みの1巡（1台6項目×100ms）ごとに1行
            tmLogging.Interval = 600 * Math.Max(1, _task.OCK.ConnectCnt);
            // For example, 3 connected units give an interval of 1800 ms; a ConnectCnt of 0 is
            // treated as 1, giving 600 ms.
            tmLogging.Start();
            mnuLogStart.Enabled = false;
            mnuLogStop.Enabled = true;
        }

        private void mnuLogStop_Click(object sender, EventArgs e)
        {
            // Stopping only halts the timer; the logging object stays in place until the next
            // start replaces it.
            tmLogging.Stop();
            mnuLogStart.Enabled = true;
            mnuLogStop.Enabled = false;
        }

        private void formMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmRefresh.Stop();
            tmLogging.Stop();
            if (_settingDlg != null)
            {
                // The settings screen is told to end before Close is called, then dropped so that
                // it is not reused.
                _settingDlg.EndFlag = true;
                _settingDlg.Close();
                _settingDlg = null;
            }
            if (_bStarted)
            {
                _task.Monitor_end();
            }
        }
    }
}
