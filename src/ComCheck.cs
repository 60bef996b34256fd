/*
 * Wraps the serial exchange with the units through the port and settings that TaskMgr holds.
 * ReadDT and WriteDT fill in the configured protocol codes and pass everything to SendDT, which
 * takes a lock, reopens a port flagged closed, clears the buffers and calls RWcomm. OneItemRead
 * and OneItemWrite build the address, item code and word count for one unit, call back through
 * _task.Sendcomm, judge the reply with ComErrMk and store each returned word in DataRD. ConnectChk
 * probes one unit or all units, and CommErrorShow turns a failed exchange into the ComPortOpen
 * flag and a message box.
 */
using System;
using System.Windows.Forms;
using System.Media;

namespace JALLEZA
{
    /// <summary>
    /// 通信リトライ用
    /// </summary>
    public class ComCheck
    {
        /// <summary>
        /// Shared owner of the port object, the protocol settings, the item table and the DataRD
        /// store; every exchange here goes through it.
        /// </summary>
        private TaskMgr _task;

        /// <summary>
        /// Serialises SendDT so that exchanges started from different threads do not interleave
        /// their buffer clearing and sending on the shared port.
        /// </summary>
        private object _lock;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComCheck(TaskMgr task)
        {
            _task = task;
            _lock = new object();
        }

        /// <summary>
        /// 通信エラー表示
        /// </summary>
        /// <returns>
        /// true：エラーあり
        /// false：エラーなし
        /// </returns>
        public bool CommErrorShow()
        {
            bool bFlag = false;
            // The decision uses the error number held by the Visual Basic Err object, not an
            // exception argument. One of the three listed numbers counts as a port error. Zero
            // leads to a reopen test of a port that is still flagged open.
            if (Microsoft.VisualBasic.Information.Err().Number == 8018 || Microsoft.VisualBasic.Information.Err().Number == 8021 || Microsoft.VisualBasic.Information.Err().Number == 5)
            {
                SystemSounds.Beep.Play();
                // ComPortOpen is cleared before the message is shown. Repeated errors therefore
                // show the box only once, until SendDT reopens the port and sets the flag again.
                if (_task.ComPortOpen == true)
                {
                    _task.ComPortOpen = false;
                    string msg = string.Format("{0}\n{1}", Properties.Resources.msg005, Properties.Resources.msg007);
                    MessageBox.Show(msg, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Returns true for a listed error number even when the port was already flagged
                // closed and no message appeared.
                bFlag = true;
            }
            else if (Microsoft.VisualBasic.Information.Err().Number == 0)
            {
                if (_task.ComPortOpen == true)
                {
                    try
                    {
                        // A port flagged open is opened again as a check. A false result or an
                        // exception marks it closed, shows the same message and reports an error.
                        bool ret = _task.THTCom.PortOpen();
                        if (ret == false)
                        {
                            _task.ComPortOpen = false;
                            string msg = string.Format("{0}\n{1}", Properties.Resources.msg005, Properties.Resources.msg007);
                            MessageBox.Show(msg, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bFlag = true;
                        }
                    }
                    catch
                    {
                        _task.ComPortOpen = false;
                        string msg = string.Format("{0}\n{1}", Properties.Resources.msg005, Properties.Resources.msg007);
                        MessageBox.Show(msg, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bFlag = true;
                    }
                }
            }
            // Returns false for any other error number, and for a zero number when the reopen
            // succeeds.
            return bFlag;
        }

        /// <summary>
        /// 通信リード関数
        /// </summary>
        /// <param name="szAddr">通信アドレス</param>
        /// <param name="szItem">対象項目</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        public string ReadDT(string szAddr, string szItem, short sRetry = 2)
        {
            // The sub code and read code are taken from the configured protocol on each call, so a
            // protocol change applies to the next read. The word count is the protocol's own
            // Datanum.
            string subCode = _task.OCK.Protcol.SubCode;
            string readCode = _task.OCK.Protcol.ReadCode;

            return SendDT(szAddr, subCode, readCode, szItem, string.Empty, sRetry, _task.OCK.Protcol.Datanum);
        }

        /// <summary>
        /// 通信リード関数
        /// </summary>
        /// <param name="szAddr">通信アドレス</param>
        /// <param name="szItem">対象項目</param>
        /// <param name="szDataNo">データ数</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        public string ReadDT(string szAddr, string szItem, string szDataNo, short sRetry = 2)
        {
            // Same as the other ReadDT, but with an explicit hex word count as OneItemRead builds
            // it.
            string subCode = _task.OCK.Protcol.SubCode;
            string readCode = _task.OCK.Protcol.ReadCode;

            return SendDT(szAddr, subCode, readCode, szItem, string.Empty, sRetry, szDataNo);
        }

        /// <summary>
        /// 通信ライト関数
        /// </summary>
        /// <param name="szAddr">通信アドレス</param>
        /// <param name="szItem">対象項目</param>
        /// <param name="szData">送りデータ内容</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        public string WriteDT(string szAddr, string szItem, string szData, short sRetry = 2)
        {
            // Uses the protocol's Datanum as the word count and leaves the byte count empty in
            // SendDT.
            string subCode = _task.OCK.Protcol.SubCode;
            string writeCode = _task.OCK.Protcol.WriteCode;
            return SendDT(szAddr, subCode, writeCode, szItem, szData, sRetry, _task.OCK.Protcol.Datanum);
        }

        /// <summary>
        /// 通信ライト関数
        /// </summary>
        /// <param name="szAddr">通信アドレス</param>
        /// <param name="szItem">対象項目</param>
        /// <param name="szData">送りデータ内容</param>
        /// <param name="szDataNo">データ数</param>
        /// <param name="szByteNo">バイト数</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        public string WriteDT(string szAddr, string szItem, string szData, string szDataNo, string szByteNo, short sRetry = 3)
        {
            // OneItemWrite uses this overload with an explicit word and byte count. Its retry
            // default is 3, where the other overloads use 2.
            string subCode = _task.OCK.Protcol.SubCode;
            string writeCode = _task.OCK.Protcol.WriteCode;
            return SendDT(szAddr, subCode, writeCode, szItem, szData, sRetry, szDataNo, szByteNo);
        }


        /// <summary>
        /// 通信リードライト関数
        /// </summary>
        private string SendDT(string szAddr, string szSub, string szCmd, string szItem, string szData = "", short sRtry = 1, string szDtnum = "", string szBnum = "")
        {
            // Stays empty when the task is not Live, so callers then hand an empty reply to
            // ComErrMk.
            string retVal = string.Empty;
            lock (_lock)
            {
                if (_task.Live)
                {
                    // A port flagged closed is closed and reopened before the exchange. If the
                    // reopen fails, the method returns empty at once and leaves the flag false, so
                    // the next call tries again.
                    if (_task.ComPortOpen == false)
                    {
                        _task.THTCom.PortClose();
                        bool ret = _task.THTCom.PortOpen();

                        if (ret == true)
                        {
                            _task.ComPortOpen = true;
                        }
                        else
                        {
                            _task.ComPortOpen = false;
                            return string.Empty;
                        }
                    }
                    // Both buffers are cleared so that bytes left from an earlier or aborted
                    // exchange are not read as part of this reply.
                    _task.THTCom.RecvBufClear();
                    _task.THTCom.SendBufClear();

                    _task.THTCom.EventsCheck = false;

                    try
                    {
                        // Any exception from RWcomm stops here: CommErrorShow updates the port
                        // flag, and the method returns empty instead of rethrowing.
                        retVal = _task.THTCom.RWcomm(szAddr, szSub, szCmd, szItem, szData, sRtry, szDtnum, szBnum);
                    }
                    catch (Exception)
                    {
                        CommErrorShow();
                        return string.Empty;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// 単品読込み
        /// </summary>
        /// <param name="nEqNo">機器NO</param>
        /// <param name="nCom">通信番号</param>
        /// <returns>リード結果</returns>
        public Ecst OneItemRead(int nEqNo, ushort nCom, int hundredsDigit, int nDataNo)
        {
            // The unit number is turned into its communication address and upper-cased, like the
            // item code and counts below.
            string chkArea = _task.GetEqAddr(nEqNo);
            chkArea = chkArea.ToUpper();
            string ret = string.Empty;

            // The item code is built from three parts: the first character of the Com_Kmk entry,
            // hundredsDigit as hex, and characters 2 and 3 of the entry. For the entry "0A12" with
            // hundredsDigit 1, the code becomes "0112".
            string szKmk = _task.Com_Kmk[nCom].Substring(2, 2);//043
            string szHexstart = _task.Com_Kmk[nCom].Substring(0, 1);//0
            string szItem = szHexstart + string.Format("{0:x1}", hundredsDigit) + string.Format("{0:x2}", szKmk);
            szItem = szItem.ToUpper();
            string szDataNoHex;
            
            //* 2014/12/18 データ数が0の時
            if (nDataNo == 0)
            {
                // A count of 0 is sent as 1, so the request always asks for at least one word. 0
                // gives "0001", 3 gives "0003" and 10 gives "000A".
                szDataNoHex = string.Format("{0:x4}", nDataNo + 1);
                szDataNoHex = szDataNoHex.ToUpper();
            }
            else
            {
                szDataNoHex = string.Format("{0:x4}", nDataNo);
                szDataNoHex = szDataNoHex.ToUpper();
            }

            try
            {
                // Reads with three retries. An exception leaves ret empty for ComErrMk to judge.
                ret = _task.Sendcomm.ReadDT(chkArea, szItem, szDataNoHex, 3);
            }
            catch (Exception)
            {
                CommErrorShow();
            }
            //　返り値（ｴﾗｰ/OK）のメッセージチェック
            Ecst retEcst = _task.ComErrMk(nEqNo, ret);
            
            //　データ取得処理
            if (retEcst == Ecst._OK)
            {
                //2014/12/18 データ数が0の時
                if (nDataNo == 0)
                {
                    // The loop runs once when the count is 0 and nDataNo times otherwise, which
                    // matches the word count in the request. Word n of the reply goes to key
                    // nCom + n.
                    for (ushort i = 0; i <= nDataNo; i++)
                    {
                        Int16 tmpData = (Int16)API.ConvHexToInt(_task.THTCom.GetNData(ret, i+1));
                        ushort offsetKey = (ushort)(nCom + i);
                        string key = Common.GetDicKey(nEqNo, offsetKey);
                        _task.DataRD[key] = tmpData;
                    }
                }
                else 
                {
                    // Word numbers passed to GetNData start at 1, while the key offset starts at
                    // 0. With nCom 20 and three words, words 1 to 3 go to the keys for items 20,
                    // 21 and 22, each cast to Int16.
                    for (ushort i = 0; i < nDataNo; i++)
                    {
                        Int16 tmpData = (Int16)API.ConvHexToInt(_task.THTCom.GetNData(ret, i+1));
                        ushort offsetKey = (ushort)(nCom + i);
                        string key = Common.GetDicKey(nEqNo, offsetKey);
                        _task.DataRD[key] = tmpData;
                    }
                }
            }
            else if (retEcst >= Ecst._COMErr)
            {
                // Only results at or above _COMErr set the error flags. Other non-OK results leave
                // both the data and the flags unchanged.
                _task.ComunicationError[nEqNo] = true;
                _task.ReadError = true;
            }


            return retEcst;
        }

        /// <summary>
        /// 単品書込み
        /// </summary>
        /// <param name="nEqNo">機器NO</param>
        /// <param name="nCom">通信番号</param>
        /// <param name="nDataNo">データ数</param>
        /// <param name="szData">データ</param>
        /// <param name="bReadChk">確認リード実施</param>
        /// <returns>ライト結果</returns>
        public Ecst OneItemWrite(int nEqNo, ushort nCom,int nDataNo, string szData, bool bReadChk = true)
        {
            string chkArea = _task.GetEqAddr(nEqNo);
            chkArea = chkArea.ToUpper();
            string ret = string.Empty;
            string key = Common.GetDicKey(nEqNo, nCom);
            // Unlike OneItemRead, the item code here is the Com_Kmk entry as it stands, with no
            // hundredsDigit digit.
            string szItem = _task.Com_Kmk[nCom];
            string szDataNoHex;
            string szByteNo;

            // The byte count is two per word. A count of 0 is sent as one word with "02" bytes, 3
            // as "0003" with "06", and 10 as "000A" with "14".
            if (nDataNo == 0)
            {
                szDataNoHex = string.Format("{0:x4}", nDataNo + 1);
                szByteNo = string.Format("{0:x2}", 2 * (nDataNo + 1));
            }
            else
            {
                szDataNoHex = string.Format("{0:x4}", nDataNo);
                szDataNoHex = szDataNoHex.ToUpper();
                szByteNo = string.Format("{0:x2}", 2 * nDataNo);
                szByteNo = szByteNo.ToUpper();
            }

            try
            {
                // szData is upper-cased inside the try, so a null szData ends in CommErrorShow
                // with ret still empty.
                szData = szData.ToUpper();
                ret = _task.Sendcomm.WriteDT(chkArea, szItem, szData, szDataNoHex, szByteNo);
            }
            catch (Exception)
            {
                CommErrorShow();
            }

            finally
            {
                // The finally block sets the port timeout back to the configured value after every
                // write, whether it returned or threw. Later exchanges therefore start with the
                // configured timeout.
                _task.THTCom.TimeOut = _task.OCK.Com.TimeOut;
            }
            //　返り値（ｴﾗｰ/OK）のメッセージチェック
            Ecst retEcst = _task.ComErrMk(nEqNo, ret);
            // The confirming read runs only when the write itself answered _OK and bReadChk is
            // set. ThreadWrite passes false and skips it.
            if (retEcst == Ecst._OK)
            {
                if (bReadChk)
                {
                    try
                    {
                        //　確認リード
                        ret = _task.Sendcomm.ReadDT(chkArea, szItem, szDataNoHex);
                    }
                    catch (Exception)
                    {
                        CommErrorShow();
                    }
                    //　返り値（ｴﾗｰ/OK）のメッセージチェック
                    Ecst retEcstRD = _task.ComErrMk(nEqNo, ret);
                    //　データ取得処理
                    if (retEcstRD == Ecst._OK)
                    {
                        //　2014/12/18 item数が0以下の時のアルゴリズムを追加
                        if (nDataNo == 0)
                        {
                            // Values read back overwrite DataRD, so the store then holds what the
                            // unit reports rather than what was sent. The keys and counts follow
                            // the same rule as in OneItemRead.
                            for (ushort i = 0; i <= nDataNo; i++)
                            {
                                Int16 tmpData = (Int16)API.ConvHexToInt(_task.THTCom.GetNData(ret, i+1));
                                ushort offsetKey = (ushort)(nCom + i);
                                key = Common.GetDicKey(nEqNo, offsetKey);
                                _task.DataRD[key] = tmpData;
                            }
                        }
                        else
                        {
                            for (ushort i = 0; i < nDataNo; i++)
                            {
                                Int16 tmpData = (Int16)API.ConvHexToInt(_task.THTCom.GetNData(ret, i+1));
                                ushort offsetKey = (ushort)(nCom + i);
                                key = Common.GetDicKey(nEqNo, offsetKey);
                                _task.DataRD[key] = tmpData;
                            }
                        }

                        //リアルタイム値を変更したとき、全部読みをする
                        if (_task.GetEListType(nCom) != EListType._OneKmk)
                        {
                            //　リードスレッド処理呼び出し
                            _task.ThreadReadStart(nEqNo, _task.GetItemList(_task.GetEListType(nCom), 0), true);
                        }
                    }
                    else if (retEcstRD >= Ecst._COMErr)
                    {
                        //リードエラー
                        _task.ReadError = true;
                    }
                }
            }
            // _KeyStat is left out of this test, so it neither marks the unit as in communication
            // error nor sets WriteError. The read-back result never reaches this test.
            if (retEcst >= Ecst._COMErr && retEcst != Ecst._KeyStat)
            {
                //通信エラー
                _task.ComunicationError[nEqNo] = true;
                _task.WriteError = true;
            }

            // Returns the write result only; a failed confirming read shows up in ReadError, not
            // here.
            return retEcst;
        }

        /// <summary>
        /// ライト実施可/不可
        /// </summary>
        /// <param name="nEqNo">機器NO</param>
        /// <param name="nCom">通信番号</param>
        /// <param name="szData">データ</param>
        /// <returns>
        /// true：実施可
        /// false：実施不可
        /// </returns>
        private bool CheckWriteEnable(int nEqNo, ushort nCom, string szData)
        {
            return true;
        }

        /// <summary>
        /// コネクト確認
        /// </summary>
        /// <param name="nEqNo">機器NO</param>
        /// <returns>
        /// true：成功
        /// false：失敗
        /// </returns>
        internal bool ConnectChk(int nEqNo = 999)
        {
            bool bRet = false;

            try
            {
                // Item 7 is the fixed probe item. Its value goes to DataRD, and its DataEmpty
                // entry records whether the unit answered.
                ushort nCom = 7;
                string chkArea;
                string ret;
                string key;
                Ecst ecstRet;
                string szItem;

                szItem = _task.Com_Kmk[nCom];//043

                // 999 is the default and means scan all units. Any other value probes just that
                // unit with one retry.
                if (nEqNo != 999)
                {
                    chkArea = _task.GetEqAddr(nEqNo);
                    chkArea = chkArea.ToUpper();
                    // The key uses the unit's own number, so each unit keeps its own entry.
                    key = Common.GetDicKey(nEqNo, nCom);
                    try
                    {
                        ret = _task.Sendcomm.ReadDT(chkArea, szItem, 1);
                    }
                    catch (Exception)
                    {
                        CommErrorShow();
                        return bRet;
                    }

                    ecstRet = _task.ComErrMk(nEqNo, ret);
                    if (ecstRet == Ecst._OK)
                    {
                        bRet = true;
                        //2014/12/18 データ数の追加
                        _task.DataRD[key] = (Int16)API.ConvHexToInt(_task.THTCom.GetNData(ret, 1));
                        _task.DataEmpty[key] = false;
                        _task.DataConnect[nEqNo] = true;
                    }
                    else
                    {
                        _task.DataEmpty[key] = true;
                        _task.DataConnect[nEqNo] = false;
                    }
                }
                else
                {
                    // RunItemArr is rebuilt from scratch, so after a scan it holds only units that
                    // answered, in ascending order.
                    _task.RunItemArr.Clear();
                    for (int i = 0; i < _task.OCK.ConnectCnt; i++)
                    {
                        // Units are numbered from 1. With ConnectCnt 3, units 1, 2 and 3 are
                        // probed with three retries each.
                        int eqNo = i + 1;
                        // ForceEnd stops the scan between units, and later units keep their
                        // earlier DataConnect and DataEmpty values.
                        if (_task.ForceEnd) { break; }

                        chkArea = _task.GetEqAddr(eqNo);
                        chkArea = chkArea.ToUpper();
                        key = Common.GetDicKey(eqNo, nCom);
                        try
                        {
                            ret = _task.Sendcomm.ReadDT(chkArea, szItem, 3);
                        }
                        catch (Exception)
                        {
                            CommErrorShow();
                            // An exception returns at once with bRet as it stands, which is true
                            // if an earlier unit already answered.
                            return bRet;
                        }

                        ecstRet = _task.ComErrMk(eqNo, ret);
                        if (ecstRet == Ecst._OK)
                        {
                            // bRet becomes true as soon as any unit answers, so the scan reports
                            // success even when other units fail.
                            bRet = true;
                            //2014/12/18 データ数の追加
                            _task.DataRD[key] = (Int16)API.ConvHexToInt(_task.THTCom.GetNData(ret, 1));
                            _task.DataEmpty[key] = false;
                            _task.DataConnect[eqNo] = true;
                            _task.RunItemArr.Add((short)eqNo);
                        }
                        else
                        {
                            _task.DataEmpty[key] = true;
                            _task.DataConnect[eqNo] = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any other exception is shown with the method name as the caption, and the method
                // returns the bRet reached so far.
                System.Windows.Forms.MessageBox.Show(e.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return bRet;
        }
    }
}
