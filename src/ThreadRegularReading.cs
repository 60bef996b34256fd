/*
 * Polls connected units from a background thread, reading one data item per pass. Each pass reads
 * item number read index + 7 (items 7 to 12) from the current unit. It then either stores the
 * value in the shared task's DataRD and clears its DataEmpty flag, or on error marks the item
 * empty and clears the unit's DataConnect flag. After six reads the loop moves to the next unit,
 * wrapping from ConnectCnt back to 1, and it sleeps 100 ms between passes. ProcStart starts the
 * loop; ProcEnd sets the abort flag and waits for the loop to end.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace JALLEZA
{
    class ThreadRegularReading
    {
        private Thread _thread;
        bool _bAbort;
        private TaskMgr _task;

        private int _nEqIndex;
        private short _nReadIndex;

        public bool Abort
        {
            get { return _bAbort; }
        }

        public ThreadRegularReading(TaskMgr task)
        {
            _task = task;
            _bAbort = false;
            // Unit numbers are 1-based; the item position within a unit runs 0 to 5.
            _nEqIndex = 1;
            _nReadIndex = 0;

            _thread = new Thread(ThreadMethod);
            _thread.IsBackground = true;
            _thread.Priority = ThreadPriority.AboveNormal;
        }

        public void ProcStart()
        {
            _nEqIndex = 1;
            // A Thread can be started only once, so a second ProcStart on the same instance
            // throws.
            _thread.Start();
        }

        public void ProcEnd()
        {
            _bAbort = true;
            // Blocks until the loop checks the flag again, after the current read and sleep
            // finish.
            _thread.Join();
        }

        private void ThreadMethod()
        {
            int nMaxEq = 0;
            // Read once at thread start, so this loop does not see a later change in ConnectCnt.
            // With 0, the index wraps back to 1 after every six reads, so unit 1 is still polled.
            nMaxEq = _task.OCK.ConnectCnt;

            try
            {
                while (!_bAbort)
                {
                    RegularReadingProc(_nEqIndex);
                    _nReadIndex++;

                    // Also reached after a failed first read, which sets the index to 6: the
                    // increment makes it 7, so the rest of that unit's items are skipped.
                    if (_nReadIndex >= 6)   //---NumRead = 6はConstの6
                    {
                        _nReadIndex = 0;

                        _nEqIndex++;
                        if (_nEqIndex > nMaxEq)
                        {
                            _nEqIndex = 1;
                        }
                    }

                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            catch (Exception e)
            {
                // Any exception escaping a pass ends the thread after the message box, and polling
                // does not restart.
                MessageBox.Show(e.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        private void RegularReadingProc(int nEqNo)
        {
            try
            {
                string strIF = _task.GetEqAddr(nEqNo);    //指令先ｱﾄﾞﾚｽの文字列設定
                string strDataNo;
                strIF = strIF.ToUpper();
                string strRread = string.Empty;

                ushort nCom;
                nCom = RegularComRWInf(_nReadIndex , nEqNo).nCom;

                //------ DT読み出し -----
                strRread = string.Empty;

                string strItem   = _task.Com_Kmk[nCom];

                int nD100Val = 0;
                // nD100Val is always 0 here, so the data count is "0001" and only the
                // single-value branch below runs.
                strDataNo = string.Format("{0:x4}", nD100Val + 1);   //16進数化した文字列変換
                short nRetry ;
                try
                {
                    // retryﾁｪｯｸ
                    if (_task.DataConnect[nEqNo] == false)
                    {
                        nRetry = 1;
                    }
                    else
                    {
                        if (_task.DataEmpty[Common.GetDicKey(nEqNo, nCom)] == true)
                        {
                            nRetry = 2;
                        }
                        else
                        {
                            nRetry = 2;
                        }
                    }
                    strRread = _task.Sendcomm.ReadDT(strIF, strItem, strDataNo, nRetry);       //KM4に対するデータ読出し
                }
                catch (Exception)
                {
                    // A failed send leaves DataConnect and DataEmpty as they were and skips the
                    // rest of this pass.
                    _task.Sendcomm.CommErrorShow();
                    return;
                }

                Ecst retcd = _task.ComErrMk(nEqNo, strRread);  //ｺﾓﾝｴﾗｰﾁｪｯｸ＆ﾜﾝﾜｰﾄﾞ設定
                if (retcd == Ecst._OK)
                {
                    _task.DataConnect[nEqNo] = true;
                    //1DATAﾊﾟﾀｰﾝ

                    if (nD100Val == 0)
                    {
                        for (ushort nNo = 0;nNo <= nD100Val; nNo++)
                        {
                            // The single value is the first data field of the reply, taken as hex
                            // and stored under the key (unit, nCom).
                            short nData =(short)API.ConvHexToInt(_task.THTCom.GetNData(strRread, nNo + 1));
                            

                            ushort nOffsetCom = (ushort)((nCom ) + nNo);
                            string strDicKey = Common.GetDicKey(nEqNo, nOffsetCom);
                            _task.DataRD[strDicKey] = nData;      //データ保持
                            
                            _task.DataEmpty[strDicKey] = false;
                        }
                        
                    }
                    //ﾜﾝﾜｰﾄﾞ16ﾋﾞｯﾄﾊﾟﾀｰﾝ
                    else
                    {
                        for(ushort nNo = 0; nNo < nD100Val; nNo++)
                        {
                            short sData = (short)API.ConvHexToInt(_task.THTCom.GetNData(strRread, nNo + 1));   //0000
                            ushort nOffsetCom = (ushort)((nCom) + nNo);
                            string strDicKey = Common.GetDicKey(nEqNo, nOffsetCom);
                            _task.DataRD[strDicKey] = sData;
                            _task.DataEmpty[strDicKey] = false;
                        }
                    }

                    //10番は特別設定 保持データPR1 
                    if (_nReadIndex == 3)
                    {
                        // Read index 3 is item 10 (3 + 7), so right after item 10 is read, its
                        // value also becomes the unit's Mon1_StateFlag.
                        string strDicKey = Common.GetDicKey(nEqNo, 10);
                        _task.Mon1_StateFlag[nEqNo].IntData = _task.DataRD[strDicKey];
                    }
                }
                else
                {
                    _task.DataConnect[nEqNo] = false;
                    // A failed first item marks seven keys, items nCom to nCom + 6 (7 to 13), as
                    // empty and skips the rest of the unit. A later item's failure marks only that
                    // item.
                    if (_nReadIndex == 0)
                    {
                        //通信項目は要求でない項目もあるがOKiKM6だと異常発生するのでこのままとする。
                        _nReadIndex = 6;

                        //GetNDataFunctionのなかにmaxWordLengthあるので要素数は0~156となる(データの量は最大100通信項目で通信ﾃｰﾌﾞﾙの先頭10は使わないから)
                        for (ushort nNo = 0;nNo <= 6; nNo++)    
                        {
                            ushort nOffsetCom = (ushort)((nCom ) + nNo);
                            string strDicKey = Common.GetDicKey(nEqNo, nOffsetCom);
                            _task.DataEmpty[strDicKey] = true;
                        }
                    }
                    else
                    {
                        string strDicKey = Common.GetDicKey(nEqNo, nCom);
                        _task.DataEmpty[strDicKey] = true;
                    }
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public ComRWInf RegularComRWInf(Int16 nReadIndex ,int nEq)
        {
            ComRWInf myComRWInf = new ComRWInf();
            myComRWInf.hundredsDigit = 0;
            myComRWInf.DataNo = 0;
            // Maps the read index to an item number and ignores the unit: 0 gives 7, 5 gives 12.
            myComRWInf.nCom = (ushort)(nReadIndex + 7);
         
            return myComRWInf;
        }

        private string MakeText(short sValue, Int16 sDigit)
        {
            string strText = string.Empty;

            // 通信値→単位付き数値表示
            double dReadVal = sValue / Math.Pow(10, sDigit);
            // Scales the raw value by 10 to the power of the digit count and prints that many
            // decimals: 1234 with 2 gives 12.34, shown as "12.34". Digit counts outside 0 to 4
            // give an empty string.
            switch (sDigit)
            {
                case 0:
                    strText = string.Format("{0:F0}", dReadVal);
                    break;
                case 1:
                    strText = string.Format("{0:F1}", dReadVal);
                    break;
                case 2:
                    strText = string.Format("{0:F2}", dReadVal);
                    break;
                case 3:
                    strText = string.Format("{0:F3}", dReadVal);
                    break;
                case 4:
                    strText = string.Format("{0:F4}", dReadVal);
                    break;
                default:
                    break;
            }

            return strText;
        }
    }
}
