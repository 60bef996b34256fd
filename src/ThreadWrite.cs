/*
 * Writes a list of items for one unit on a background thread, taking the values from DataRD.
 * SendComplete then settles the data state: on failure it restores DataRD from DataTemporary, and
 * on success it marks the unit as read with state _THTFile. The static WriteUnit prepares a copy
 * or file write for one unit, runs an instance and waits while keeping the UI running. It rolls
 * back values and state if the pass failed or was aborted. ComunicationError and
 * Download_WriteError are cleared only after SendComplete has used them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// ThreadWrite
    /// </summary>
    internal class ThreadWrite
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
        /// 書込み対象機器NO
        /// </summary>
        private int _nWriteEqNo;

        /// <summary>
        /// 書込み対象項目
        /// </summary>
        private List<ComRWInf> _lstWritenComs;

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
        public ThreadWrite(TaskMgr task)
        {
            _task = task;
            _bAbort = false;
            // As in the read class, the thread runs once per instance, so WriteUnit creates a new
            // ThreadWrite for every unit.
            _thread = new Thread(new ThreadStart(this.ThreadMethod));
            _thread.IsBackground = true;
            _thread.Priority = ThreadPriority.Highest;
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="nEqNo">機器NO</param>
        /// <param name="lstItems">書込み項目</param>
        public void SetParameter(int nEqNo, List<ComRWInf> lstItems)
        {
            // SendComplete reads _nWriteEqNo again after the pass, to restore or promote that
            // unit.
            _nWriteEqNo = nEqNo;
            _lstWritenComs = lstItems;
        }

        /// <summary>
        /// 処理開始
        /// </summary>
        public void WriteStart()
        {
            _thread.Start();
        }

        /// <summary>
        /// 処理中断
        /// </summary>
        public void WriteAbort()
        {
            // The flag is checked only between items. WriteUnit reads Abort in its completion
            // handler, so an abort counts as a failure there.
            _bAbort = true;
            _thread.Join();
        }

        /// <summary>
        /// スレッド処理本体
        /// </summary>
        private void ThreadMethod()
        {
            int nEqNo = _nWriteEqNo;
            string dicKey;//
            string szData="";
            short shData;//
            List<ComRWInf> lstComs = _lstWritenComs;
            formReadDisp formLoading = null;

            try
            {
                //プログレスバーの表示関係
                formLoading = new formReadDisp(_task);
                formLoading.Message = Properties.Resources.msg018;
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
                    ////2014/12/18 アスキー変換用の値を追加
                    int hundredsDigit = lstComs[i].hundredsDigit;
                    //2014/12/18 データ数の追加
                    int nDataNo = lstComs[i].DataNo;

                    // Reset per item so that each write carries only that item's words.
                    szData = "";

                    //　DataRD((int)eqNo, nCom)をLOADする
                    //2014/12/18 item数を追加
                    if (nDataNo == 0)
                    {
                        // A count of 0 still takes one word, which matches OneItemWrite sending a
                        // count of 0 as one word.
                        for (ushort x = 0; x <= nDataNo; x++)
                        {
                            dicKey = Common.GetDicKey(nEqNo, (ushort)(nCom + x));
                            shData = _task.DataRD[dicKey];
                            szData += API.Right(("0000" + API.ConvShortToHex(shData)), 4);
                        }
                    }
                    else
                    {
                        for (ushort x = 0; x < nDataNo; x++)
                        {
                            dicKey = Common.GetDicKey(nEqNo, (ushort)(nCom + x));
                            shData = _task.DataRD[dicKey];
                            // Each word is written as four hex characters by keeping the right
                            // four of "0000" plus the hex text, so "1A" becomes "001A". Three
                            // words give a twelve-character string.
                            szData += API.Right(("0000" + API.ConvShortToHex(shData)), 4);
                        }
                    }

                    // bReadChk is false, so no confirming read follows, and DataRD keeps the
                    // values that were sent.
                    Ecst ecstRet = _task.Sendcomm.OneItemWrite(nEqNo, nCom,nDataNo, szData, false);
                    // Latches on the first non-OK result and stays set for the rest of the pass.
                    if (_task.Download_WriteError == false && ecstRet != Ecst._OK)
                    {
                        _task.Download_WriteError = true;
                    }
                    //　予定時間待つ
                    Thread.Sleep(300);
                    // The pause between writes is 300 ms, against 50 ms in the read loop. DoEvents
                    // then pumps this thread's messages for the progress form.
                    System.Windows.Forms.Application.DoEvents();
                    _dProgressValue = (double)(i + 1) / lstComs.Count * 100.0;
                    formLoading.ProgressValue = _dProgressValue;
                    formLoading.lblpercent.Text = (int)(_dProgressValue) + "% " + Properties.Resources.msg0181 + "...";
                }
                if (_bLoadingDisp)
                {
                    formLoading.CloseScreen();
                }

                // A communication error takes precedence, so only one warning is shown. A write
                // error alone gets the other message.
                if (_task.ComunicationError[nEqNo])
                {
                    string msg = string.Format(Properties.Resources.msg144);
                    System.Windows.Forms.MessageBox.Show(msg, Properties.Resources.msg000,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (_task.Download_WriteError)
                {
                    string msg = string.Format(Properties.Resources.msg150);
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

            // Both flags are cleared only after SendComplete, because its restore decision and the
            // OnComplete handler read them.
            if (_task.ComunicationError[nEqNo])
            {
                _task.ComunicationError[nEqNo] = false;
            }
            if (_task.Download_WriteError)
            {
                _task.Download_WriteError = false;
            }
        }

        /// <summary>
        /// 処理終了通知
        /// </summary>
        private void SendComplete()
        {
            // All of the state handling below sits inside this check. Without an OnComplete
            // subscriber, neither the restore nor the state change runs.
            if (OnComplete != null)
            {
                // Handlers run before the restore below, so they still see the written values and
                // the error flags.
                OnComplete(this, new EventArgs());

                //2014/12/18 添え字をintに修正
                int nDataNo;

                // The restore covers every _AllRD key: each item's nCom plus its word offsets,
                // with a count of 0 restoring one word.
                List<ComRWInf> lstComs = _task.GetItemList(EListType._AllRD, 0);

                // At most one of the two blocks applies. A successful _CopyData pass changes the
                // state to _THTFile, and a failed one leaves _CopyData; neither matches the later
                // _ReadFile test.
                if (_task.RDFStat[_nWriteEqNo] == ERDFs._CopyData)
                {
                //ワーク取出し元の機器が通信エラーだったときは、データ取出し時の状態に戻す
                    if (_task.ComunicationError[_nWriteEqNo] || _task.Download_WriteError)
                    {

                        // Values come back from DataTemporary, which WriteUnit fills with a copy
                        // of DataRD taken before it wrote the source values in.
                        for (int i = 0; i < lstComs.Count; i++)
                        {
                            //　コマンドから通信番号を取得
                            ushort nCom = lstComs[i].nCom;
                            //　2014/12/18 データ数の追加
                            nDataNo = lstComs[i].DataNo;

                            if (nDataNo == 0)
                            {
                                for (ushort wnDataNo = 0; wnDataNo <= nDataNo; wnDataNo++)
                                {
                                    string dicKey = Common.GetDicKey(_nWriteEqNo, (ushort)(nCom + wnDataNo));
                                    _task.DataRD[dicKey] = _task.DataTemporary[dicKey];
                                }
                            }
                            else
                            {
                                for (ushort wnDataNo = 0; wnDataNo < nDataNo; wnDataNo++)
                                {
                                    string dicKey = Common.GetDicKey(_nWriteEqNo, (ushort)(nCom + wnDataNo));
                                    _task.DataRD[dicKey] = _task.DataTemporary[dicKey];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Success marks the unit as read with state _THTFile. A redraw is
                        // requested only when the sub screen shows this unit.
                        _task.ReadStat[_nWriteEqNo] = true;
                        _task.RDFStat[_nWriteEqNo] = ERDFs._THTFile;
                        if (_task.OCK.SubSelectEqNo == _nWriteEqNo)
                        {
                            _task.SubDispUpdateReq = true;
                        }
                    }
                }

                //ファイルのコピー用の処理

                if (_task.RDFStat[_nWriteEqNo] == ERDFs._ReadFile)
                {
                    //ファイルコピー時にエラーが発生した場合
                    if (_task.ComunicationError[_nWriteEqNo] || _task.Download_WriteError)
                    {
                        for (int i = 0; i < lstComs.Count; i++)
                        {
                            //　コマンドから通信番号を取得
                            ushort nCom = lstComs[i].nCom;
                            //　2014/12/18 データ数の追加
                            nDataNo = lstComs[i].DataNo;
                            if (nDataNo == 0)
                            {
                                for (ushort wnDataNo = 0; wnDataNo <= nDataNo; wnDataNo++)
                                {
                                    string dicKey = Common.GetDicKey(_nWriteEqNo, (ushort)(nCom + wnDataNo));
                                    _task.DataRD[dicKey] = _task.DataTemporary[dicKey];
                                }
                            }
                            else
                            {
                                for (ushort wnDataNo = 0; wnDataNo < nDataNo; wnDataNo++)
                                {
                                    string dicKey = Common.GetDicKey(_nWriteEqNo, (ushort)(nCom + wnDataNo));
                                    _task.DataRD[dicKey] = _task.DataTemporary[dicKey];
                                }
                            }
                        }
                        // Ends after the rollback and leaves the _ReadFile state as it was.
                        return;
                    }

                    _task.ReadStat[_nWriteEqNo] = true;
                    _task.RDFStat[_nWriteEqNo] = ERDFs._THTFile;
                    if (_task.OCK.SubSelectEqNo == _nWriteEqNo)
                    {
                        _task.SubDispUpdateReq = true;
                    }
                }
            }
        }

        /// <summary>
        /// 1台へ設定値（コピー・ファイルの値）を書き込み、終わるまで待つ（画面は止めない）。
        /// 失敗・中断のときは書込み前の値と状態に戻す
        /// </summary>
        /// <param name="task">TaskMgr</param>
        /// <param name="nEqNo">書込み先の機器NO</param>
        /// <param name="dicSrc">書き込む値を持つ辞書</param>
        /// <param name="nSrcEqNo">書き込む値の機器NO</param>
        /// <param name="stat">書込み中のデータ状態</param>
        /// <param name="onStart">開始するスレッドの通知（中断用）</param>
        /// <returns>成功なら true</returns>
        internal static bool WriteUnit(TaskMgr task, int nEqNo, Dictionary<string, short> dicSrc, int nSrcEqNo,
                                       ERDFs stat, Action<ThreadWrite> onStart)
        {
            // The _WRITEALL list drives both the values copied in and the values rolled back on
            // failure.
            List<ComRWInf> lstItems = task.GetItemList(EListType._WRITEALL, 0);

            // 戻し用の写し（設定画面の再描画の後は DataTemporary と DataRD が同じ辞書のため）
            Dictionary<string, short> snap = new Dictionary<string, short>(task.DataRD);
            // SendComplete restores from DataTemporary, so pointing it at this fresh copy makes
            // that restore bring back the values from before this call.
            task.DataTemporary = snap;
            // The previous state and read flag are kept so that a failed pass can put them back.
            ERDFs prevStat = task.RDFStat[nEqNo];
            bool prevRead = task.ReadStat[nEqNo];

            foreach (ComRWInf info in lstItems)
            {
                // Each value is copied from the source unit's key to the same item on the target
                // unit. A missing source key makes the indexer throw before any thread starts.
                task.DataRD[Common.GetDicKey(nEqNo, info.nCom)] = dicSrc[Common.GetDicKey(nSrcEqNo, info.nCom)];
            }
            // 機器番号（項目2）はアドレスなので、書込み先の番号のまま書き込む
            task.DataRD[Common.GetDicKey(nEqNo, 2)] = (short)nEqNo;
            // The flags are cleared before the pass so that leftovers from an earlier unit cannot
            // mark this one as failed.
            task.RDFStat[nEqNo] = stat;
            task.ComunicationError[nEqNo] = false;
            task.Download_WriteError = false;

            ThreadWrite tw = new ThreadWrite(task);
            bool bFailed = false;
            // ワーカースレッド上で呼ばれる（エラーフラグはこの後で消される）
            tw.OnComplete += (s, e) => bFailed = task.ComunicationError[nEqNo] || task.Download_WriteError || tw.Abort;
            // The progress form is shown for every unit written this way.
            tw.LoadingDisp = true;
            tw.SetParameter(nEqNo, lstItems);
            // onStart receives the instance before it starts, so the caller can keep it and call
            // WriteAbort.
            onStart(tw);
            tw.WriteStart();

            // SendComplete の戻し処理が終わるまで待つ
            while (tw._thread.IsAlive)
            {
                // Polling with DoEvents keeps this thread's messages flowing while it waits. The
                // loop ends only after ThreadMethod has returned, including SendComplete and the
                // flag clearing, so bFailed is final by then.
                Thread.Sleep(100);
                Application.DoEvents();
            }

            // A failure restores only the _WRITEALL keys from the snapshot, plus the earlier state
            // and read flag. This also undoes a promotion to _THTFile that SendComplete made after
            // an abort without errors.
            if (bFailed)
            {
                foreach (ComRWInf info in lstItems)
                {
                    string key = Common.GetDicKey(nEqNo, info.nCom);
                    task.DataRD[key] = snap[key];
                }
                task.RDFStat[nEqNo] = prevStat;
                task.ReadStat[nEqNo] = prevRead;
            }
            // A redraw is requested whether the write succeeded or was rolled back.
            task.SubDispUpdateReq = true;
            return !bFailed;
        }
    }
}
