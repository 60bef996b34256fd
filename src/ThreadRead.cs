/*
 * Runs one pass of single-item reads for one unit on a background thread at highest priority.
 * SetParameter supplies the unit and the item list, ReadStart starts the thread, and ThreadMethod
 * calls OneItemRead for each item while updating a progress form and ProgressValue. The loop stops
 * early when ReadAbort sets the flag or the form's cancel flag is set. OnComplete is raised on the
 * worker thread whether the pass finished, stopped or failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace JALLEZA
{
    /// <summary>
    /// ThreadRead
    /// </summary>
    internal class ThreadRead
    {
        /// <summary>
        /// 処理終了イベント
        /// </summary>
        public event EventHandler OnComplete;

        /// <summary>
        /// 処理スレッド
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// 中断フラグ
        /// </summary>
        private bool _bAbort;

        /// <summary>
        /// 中断フラグ取得
        /// </summary>
        public bool Abort
        {
            get { return _bAbort; }
        }

        /// <summary>
        /// TaskMgr
        /// </summary>
        private TaskMgr _task;

        /// <summary>
        /// 読込み対象機器NO
        /// </summary>
        private int _nReadEqNo;

        /// <summary>
        /// 読込み対象項目
        /// </summary>
        private List<ComRWInf> _lstReadItems;

        /// <summary>
        /// 進捗画面表示フラグ
        /// </summary>
        private bool _bLoadingDisp;

        /// <summary>
        /// 進捗画面表示設定
        /// </summary>
        public bool LoadingDisp
        {
            set { _bLoadingDisp = value; }
        }

        /// <summary>
        /// 進捗値
        /// </summary>
        private double _dProgressValue;

        /// <summary>
        /// 進捗値取得
        /// </summary>
        public double ProgressValue
        {
            get { return _dProgressValue; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="task">TaskMgr</param>
        public ThreadRead(TaskMgr task)
        {
            _task = task;
            _bAbort = false;
            // The thread is created once in the constructor, and a .NET Thread can be started only
            // once. Each instance therefore runs a single pass, and a second ReadStart throws.
            _thread = new Thread(new ThreadStart(this.ThreadMethod));
            _thread.IsBackground = true;
            _thread.Priority = ThreadPriority.Highest;
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="nEqNo">機器NO</param>
        /// <param name="lstItems">読込み項目</param>
        public void SetParameter(int nEqNo, List<ComRWInf> lstItems)
        {
            // Must be called before ReadStart. ThreadMethod copies both values when it begins, so
            // later calls do not affect a running pass.
            _nReadEqNo = nEqNo;
            _lstReadItems = lstItems;
        }

        /// <summary>
        /// 処理開始
        /// </summary>
        public void ReadStart()
        {
            _thread.Start();
        }

        /// <summary>
        /// 処理中断
        /// </summary>
        public void ReadAbort()
        {
            // The flag is checked only between items, so Join waits until the current read
            // returns. The thread must have been started, because Join on an unstarted thread
            // throws.
            _bAbort = true;
            _thread.Join();
        }

        /// <summary>
        /// スレッド処理本体
        /// </summary>
        private void ThreadMethod()
        {
            // 変数の局所化を行い、スレッドセーフとする。
            int nEqNo = _nReadEqNo;
            List<ComRWInf> lstComs = _lstReadItems;
            // formLoading is created even when LoadingDisp is false, because the loop reads its
            // CancelFlag and sets its progress on every item.
            formReadDisp formLoading = null;

            try
            {
                //プログレスバーの表示関係
                formLoading = new formReadDisp(_task);
                formLoading.Message = Properties.Resources.msg017;
                if (_bLoadingDisp)
                {
                    formLoading.ShowScreen();
                }

                for (int i = 0; i < lstComs.Count; i++)
                {
                    if (formLoading.CancelFlag)
                    {
                        _bAbort = true;
                    }
                    //　スレッド停止ループ
                    if (_bAbort) { break; }
                    // コマンドから通信番号を取得
                    ushort nCom = lstComs[i].nCom;
                    //2014/12/18 データ数の追加
                    int nDataNo = lstComs[i].DataNo;
                    //2014/12/18 アスキー変換用の値を追加
                    int hundredsDigit = lstComs[i].hundredsDigit;

                    // The result is not checked here. OneItemRead sets ComunicationError itself,
                    // and that flag is tested after the loop.
                    _task.Sendcomm.OneItemRead(nEqNo, nCom, hundredsDigit, nDataNo);
                    //　予定時間待つ
                    Thread.Sleep(50);
                    // formLoading was created on this worker thread, so DoEvents here processes
                    // that thread's queued messages and lets the progress form repaint and take a
                    // cancel.
                    System.Windows.Forms.Application.DoEvents();
                    // Progress is the share of items done, so with four items it goes 25, 50, 75,
                    // 100. The value is also copied into the task.
                    _dProgressValue = (double)(i + 1) / lstComs.Count * 100.0;
                    formLoading.ProgressValue = _dProgressValue;
                    formLoading.lblpercent.Text = (int)(_dProgressValue) + "% " + Properties.Resources.msg0181 + "...";
                    _task._dProgressValue = _dProgressValue;
                }
                if (_bLoadingDisp)
                {
                    formLoading.CloseScreen();
                }
                // The flag is cleared when its warning is shown, so the next pass starts clean.
                if (_task.ComunicationError[nEqNo])
                {
                    _task.ComunicationError[nEqNo] = false;
                    string msg = string.Format(Properties.Resources.msg143);
                    System.Windows.Forms.MessageBox.Show(msg, Properties.Resources.msg000,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                string errMsg = ex.Message;
                if (formLoading != null) formLoading.CloseScreen();
                System.Windows.Forms.MessageBox.Show(errMsg, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            // スレッド終了
            SendComplete();
        }

        /// <summary>
        /// 処理終了通知
        /// </summary>
        private void SendComplete()
        {
            if (OnComplete != null)
            {
                // Raised on the worker thread, so handlers that touch controls have to marshal to
                // their own thread.
                OnComplete(this, new EventArgs());
            }
        }

    }
}
