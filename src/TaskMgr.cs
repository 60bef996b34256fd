/*
 * Central store and helper set for a serial monitoring program. Its arrays and dictionaries are
 * indexed by device number (96 entries) and item number, and ComCheck and the read threads each
 * receive this instance to share them. CreateDictionary must run before the formatting and read
 * helpers, because it loads the 13-row item table from DadrTHT.dat into the Com_ arrays and seeds
 * every value dictionary with one key per device and item. GetItemList and GetBlockInf build
 * ComRWInf lists for ThreadReadStart, which runs one general read at a time and clears the display
 * update flags until that read ends or completes. ComErrMk classifies replies by THTCom's
 * protocol, and MakeText, GetDigit and MakeRange turn stored integers into text and ranges from
 * Com_Sbt bits and each device's sensor settings. Printset captures the active form and prints it
 * through a preview dialog.
 */
using System;
using System.IO.Ports;
using ShinkoComm_V203;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Media;

namespace JALLEZA
{
    /// <summary>
    /// One instance is passed to ComCheck in the constructor and to ThreadRegularReading and
    /// ThreadRead when they are created, so its public fields are the common place where those
    /// objects and the forms exchange values.
    /// </summary>
    public class TaskMgr
    {
        #region 定数
        /// <summary>
        /// Upper page bound given to the print dialog, so only page 1 can be chosen; the AllPages
        /// branch in Printset likewise fixes the range to 1–1.
        /// </summary>
        private const int MAX_PAGE_COUNT = 1;
        #endregion

        #region 構造体
        /// <summary>
        /// Serial-line settings held in OCK.Com; GetItemList, Protocol_Update and GetEqAddr read
        /// Protocol, where 0, 2 and 3 are the values with their own branches.
        /// </summary>
        [Serializable]
        public struct COMSET
        {
            public short     Protocol;
            public string    Port;
            public string    Kiki;
            public string    Speed;
            public string    Databit;
            public StopBits  Stopbit;
            public Parity    Parity;
            public short     TimeOut;
            public short     Sendwait;
        };
        /// <summary>
        /// Being a struct, OCK is stored by value inside TaskMgr, so writes such as
        /// OCK.Protcol.SubCode change the field in place; its arrays PID and UDS stay null until
        /// assigned, and GetDigit indexes UDS by device number.
        /// </summary>
        public struct OCKTYPE
        {
            public COMSET                       Com;        // 通信仕様
            public ProtocolParameter            Protcol;    // プロトコルパラメータ
            public EPID[]                       PID;        // PID
            public PARASET[]                    UDS;
            public int                          ConnectCnt;
            public int                          MainSelectEqNo;       // メイン表示で選択されている機器
            public int                          SubSelectEqNo;        // サブ表示で選択されている機器
            public string                       Sendwait;             // 送信ウエイト
        }
        /// <summary>
        /// Filled by Protocol_Update; which fields end up empty depends on the branch taken there,
        /// e.g. protocol 2 leaves Bytenum empty and protocol 3 leaves SubCode empty.
        /// </summary>
        public struct ProtocolParameter
        {
            public string   SubCode;
            public string   ReadCode;
            public string   WriteCode;
            public string   Datanum;
            public string   Bytenum;
        }
        
        // 各機器設置データ
        public struct PARASET
        {
            public float        DnRate;     // 下限入力レンジ
            public float        UpRate;     // 上限入力レンジ
            public float        DnShow;     // 下限目盛
            public float        UpShow;     // 上限目盛
            public float        InSpan;     // 入力レンジ幅
            /// <summary>
            /// GetDigit returns this value directly for sensors 30 to 35 in several setting types
            /// and for any setting type it does not list.
            /// </summary>
            public Int16        Digit;      // 小数点位置設定
            /// <summary>
            /// The sensor number decides GetDigit's decimal places for setting types 5, 7, 19, 22,
            /// 28 and 29.
            /// </summary>
            public Int16        Sensor;     // センサー設定
            public bool         IsDCInput;  // DC入力のとき1/
        }
        #endregion

        #region private 変数
        /// <summary>
        /// 画面印刷
        /// </summary>
        private System.Drawing.Image _printScreen;

        /// <summary>
        /// 画面印刷　ページ番号
        /// </summary>
        private int _pageNumber;

        /// <summary>
        /// 画面印刷　よこ
        /// </summary>
        private int _copyNumber;
        #endregion

        public double _dProgressValue;

        /// <summary>
        /// The constructor does not create this object, so it must be assigned before ComErrMk,
        /// LoadComSet or Monitor_end is called; ComErrMk reads its SelectProtocol, not
        /// OCK.Com.Protocol.
        /// </summary>
        public ShinkoComm_V203.STDComm THTCom;                                     // 通信

        public bool Live;                                    // 機器の有無

        public bool ComPortOpen;                             // 通信ポートの状態

        public bool ComPortHandle;                           // 通信ポートの有無

        public string MonitorVer;                            // モニタバージョン No.

        public Dictionary<string, ItemCommonInfo> ItemCommon;

        public short SetPatternNo;                              // 運転パターン

        public bool Download_WriteError;                        // ダウンロード時の書込みエラー 

        public bool ReadError;                               // 通信READエラー

        public bool WriteError;                              // 通信WRITEエラー

        public Int16 CommProtocol;                              // 通信プロトコル --0：9600ビット/秒、Adr-1 パラレル　 --1：19200ビット/秒、Adr-1（USB経由とも可）
                                                                //                  --2：19200ビット/秒、Adr-0 シリアル --3：38400ビット/秒、Adr-0（USB経由とも可）

        public int setChange;                                  // 設定ﾃﾞｰﾀ変更フラグ

        /// <summary>
        /// Built in the constructor with this instance; UpdateStateFlag reads item 10 through it.
        /// </summary>
        internal ComCheck Sendcomm;                             // 通信処理

        internal logging Logging;                               // ログ

        /// <summary>
        /// Protocol_Update and GetEqAddr read OCK.Com.Protocol, and CreateDictionary depends on it
        /// through GetItemList, so it must be set before those run.
        /// </summary>
        internal OCKTYPE OCK;                                   // 通信仕様・機器設定
        
        #region internal 変数

        #region 各設置データの保存
        // 入力種類コード表
        internal short[] inpSens = new short[] { -200, 1370,
                                                -250, 1420,
                                               -2000,  4000,
                                               -2500,  4500,
                                                 -200, 1000,
                                                 -250, 1050,
                                                    0, 1760,
                                                  -50, 1810,
                                                    0, 1760,
                                                  -50, 1810,
                                                    0, 1820,
                                                  -50, 1870,
                                                 -200,  800,
                                                 -250,  850,
                                                -2000,  4000,
                                                -2500,  4500,
                                                 -200, 1300,
                                                 -250, 1350,
                                                    0, 1390,
                                                  -50, 1440,
                                                    0, 2315,
                                                  -50, 2365,
                                                -2000,  8500,
                                                -2105,  9000,
                                                -2000,  5000,
                                                -2070,  5500,
                                                 -200,   850,
                                                 -210,   900,
                                                 -200,   500,
                                                 -207,   550,
                                                 -328, 2498,
                                                 -428, 2598,
                                                -3280, 7520,
                                                -4280, 8520,
                                                 -328, 1832,
                                                 -428, 1932,
                                                   32, 3200,
                                                  -68, 3300,
                                                   32, 3200,
                                                  -68, 3300,
                                                   32, 3308,
                                                  -68, 3408,
                                                 -328, 1472,
                                                 -428, 1572,
                                                -3280, 7520,
                                                -4280, 8520,
                                                 -328, 2372,
                                                 -428, 2472,
                                                   32, 2534,
                                                  -68, 2634,
                                                   32, 4199,
                                                  -68, 4299,
                                                -3280,15620,
                                                -3469,16620,
                                                -3280, 9320,
                                                -3406,10320,
                                                 -328, 1562,
                                                 -346, 1662,
                                                 -328,  932,
                                                 -340, 1032,
                                                -2000,10000,
                                                -2120,11200,
                                                -2000,10000,
                                                -2120,11200,
                                                -2000,10000,
                                                -2120,11200,
                                                -2000,10000,
                                                -2120,11200,
                                                -2000,10000,
                                                -2120,11200,
                                                -2000,10000,
                                                -2120,11200};

        //通信項目設定コード
        public string[] Com_Mno = new string[13];
        /// <summary>
        /// Each index of these arrays is a row of DadrTHT.dat as loaded by CreateDictionary, and
        /// the same index is the item number used by MakeText, GetDigit and MakeRange, so item
        /// numbers passed there must stay below 13.
        /// </summary>
        public string[] Com_Kmk = new string[13];
        /// <summary>
        /// Bit fields per item: the low three bits pick GetDigit's decimal rule, bits 3–7 give the
        /// setting type used by GetDigit's case 4 and by MakeRange, and bits 8–12 together with bit
        /// 13 decide the time format in MakeText.
        /// </summary>
        public int[] Com_Sbt = new int[13];
        public int[] Com_Tbt = new int[13];
        public short[] Com_Min = new short[13];
        public short[] Com_Max = new short[13];
        /// <summary>
        /// Starting value per item; CreateDictionary copies it into every dictionary for every
        /// device, and ReadCancel writes it back into DataRD.
        /// </summary>
        public short[] Com_Skc = new short[13];
        public short[] Com_Wrn = new short[13];

        #endregion

        /// <summary>
        /// Rebuilt by RunItemArr_update with device numbers starting at 1, never 0.
        /// </summary>
        internal List<short> RunItemArr = new List<short>();

        public bool ForceEnd { get; set; }                      // 強制終了？
        #endregion

        #region public 変数
        #region 各機器データの保存
        /// <summary>
        /// The constructor fills these state arrays with new StateMgr objects, so no entry is null
        /// after construction; UpdateStateFlag stores item 10 into Mon1_StateFlag.
        /// </summary>
        public StateMgr[] Mon1_StateFlag = new StateMgr[96];    // ﾓﾆﾀ1
        public StateMgr[] Mon3_StateFlag = new StateMgr[96];    // ﾓﾆﾀ3

        // アラムステータス
        public StateMgr[] A1Flag = new StateMgr[96];
        public StateMgr[] A2Flag = new StateMgr[96];

        // オートｺﾝﾃﾞｨｼｮﾝ ﾁｪｯｸﾌﾗｸﾞ
        public bool[] ATFlag = new bool[96];
        
        /// <summary>
        /// Set back to true whenever the general read thread is ended or completes.
        /// </summary>
        public bool SubDispUpdateReq = true;
        /// <summary>
        /// ThreadReadStart clears both display flags, and ThreadReadEnd or the completion handler
        /// sets them again, so display updates stay off for the length of a general read.
        /// </summary>
        public bool MainDispEnable = true;                      // メイン表示 更新許可フラグ
        public bool SubDispEnable = true;                       // サブ表示 更新許可フラグ

        public bool searchflg = true;                            // 機器接続有無確認用フラグ

        /// <summary>
        /// All six dictionaries use keys from Common.GetDicKey(device, item) and are seeded by
        /// CreateDictionary for devices 0–95 and items 1–12; DataRD holds the values MakeText
        /// formats, and a true entry in DataEmpty makes MakeText show a single space instead.
        /// </summary>
        public Dictionary<string, Int16> DataRD = new Dictionary<string, Int16>();      // 項目差分更新用
        public Dictionary<string, Int16> DataDefaut = new Dictionary<string, Int16>();
        public Dictionary<string, Int16> DataTemporary = new Dictionary<string, Int16>();
        public Dictionary<string, bool> DataEmpty = new Dictionary<string, bool>();
        public Dictionary<string, Int16> DataCopy = new Dictionary<string, Int16>();
        public Dictionary<string, Int16> DataRead = new Dictionary<string, Int16>();    //グラフ受信データ保存用

        public string[] SourceEqName = new string[96];

        public string[] EqNames = new string[96];
        #endregion

        /// <summary>
        /// ThreadReadStart clears the entry of the device it starts reading.
        /// </summary>
        public bool[] ComunicationError = new bool[96];

        public Int16[] Chart_Range_No = new Int16[96];

        internal bool[] ReadStat = new bool[96];     // ﾘｰﾄﾞｽﾃｰﾀｽｽﾃｰﾀｽ
        internal ERDFs[] RDFStat = new ERDFs[96];    // 読出しデータ更新状態

        internal string[] Mon_PV = new string[96];
        internal string[] Mon_SV = new string[96];
        internal string[] Mon_MV = new string[96];

        /// <summary>
        /// RunItemArr_update reads entries 1 to OCK.ConnectCnt of this array.
        /// </summary>
        internal bool[] DataConnect = new bool[96];

        public bool[] _PTNChangeDIFlag = new bool[96];
        #endregion

        #region private 変数
        private string _szLoggingDir = "";          // ログの保存先
        private string _szSetDataDir = "";          // 設置データの保存先
        private string _szChartDataDir = "";        // チャートデータの保存先

        // 運転状態
        private bool[] _bRUNFlag = new bool[96];

        // キー操作状態
        private bool[] _bKeyOperationFlag = new bool[96];

        /// <summary>
        /// -1 is the resting value; the end path and the completion path of the general read put it
        /// back to -1.
        /// </summary>
        private int _nKeyOpeClearEqNo = -1;

        // 通信無応答カウント
        private int[] _nNonResCounter = new int[96];

        /// <summary>
        /// Only the most recent regular-reading worker is kept here, and ThreadRegularReadingEnd
        /// acts on this reference.
        /// </summary>
        private ThreadRegularReading _threadRegularReading;
        /// <summary>
        /// Non-null only while a general read is tracked; together with _bReadAbort it decides
        /// ThreadReadState.
        /// </summary>
        private ThreadRead _threadRead;
        private bool _bReadAbort;

        /// <summary>
        /// Created in the constructor; ComHandleChk reads the configured port from it and
        /// Monitor_end writes it out.
        /// </summary>
        public SystemXML _systemXML;

        private StateMgr[] _alarmState = new StateMgr[96];
        private StateMgr[] _alarm1State = new StateMgr[96];
        #endregion

        #region public プロパティ
        public SystemXML SystemXML
        {
            get { return _systemXML; }
        }

        public string LoggingDir
        {
            get { return _szLoggingDir; }
            set { _szLoggingDir = value; }
        }

        public string SetDataDir
        {
            get { return _szSetDataDir; }
            set { _szSetDataDir = value; }
        }

        /// <summary>
        /// 汎用データ読込みスレッドの状態を取得する
        /// </summary>
        /// <returns>スレッドの状態</returns>
        public EThreadState ThreadReadState
        {
            // Example: when a read whose ThreadRead.Abort is true completes, _threadRead becomes
            // null and _bReadAbort true, giving Abort; a read stopped through ThreadReadEnd gives
            // End, because only the completion handler copies the thread's Abort flag.
            get
            {
                if (_threadRead != null)
                    return EThreadState.Processing;
                if (_bReadAbort)
                    return EThreadState.Abort;
                return EThreadState.End;
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Fills every state array first and then creates SystemXML and ComCheck; THTCom is left
        /// unassigned here and must be set from outside before any communication method runs.
        /// </summary>
        public TaskMgr()
        {
            for (int nEqNo = 0; nEqNo < 96; ++nEqNo)
            {
                Mon1_StateFlag[nEqNo] = new StateMgr();
                Mon3_StateFlag[nEqNo] = new StateMgr();
                A1Flag[nEqNo] = new StateMgr();
                A2Flag[nEqNo] = new StateMgr();
                _alarmState[nEqNo] = new StateMgr();
                _alarm1State[nEqNo] = new StateMgr();
            }

            _systemXML = new SystemXML();

            Sendcomm = new ComCheck(this);
        }

        /// <summary>
        /// 項目文字列から通信情報を取得する
        /// </summary>
        /// <param name="szitem">パターンデータ名</param>
        /// <returns>返却する</returns>
        public List<ComRWInf> GetBlockInf(string szitem)
        {
            // The first character is a decimal type and the next three are hex: for "3203" the
            // type is 3, the set digit 2 and the item 0x03, giving nCom 36 and hundredsDigit 1. A
            // string shorter than four characters makes Substring throw, and a bad digit makes
            // Parse throw FormatException.
            int nComType = int.Parse(szitem.Substring(0, 1));
            ushort nSetNo = ushort.Parse(szitem.Substring(1, 1), System.Globalization.NumberStyles.HexNumber);
            ushort nKmk = ushort.Parse(szitem.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);

            List<ComRWInf> lstInf = new List<ComRWInf>();
            ComRWInf ComInf;
            ComInf = new ComRWInf();

            // Types outside 2–5 leave ComInf with all fields zero, and it is still added, so the
            // list always has exactly one entry. Type 4 maps item 0x12 to 18 + 45 = 63; a set
            // digit of 0 wraps hundredsDigit to 65535 under default unchecked arithmetic.
            switch (nComType)
            {
                case 2:
                    ComInf.nCom = (ushort)(nKmk + 1);
                    ComInf.DataNo = 0;
                    ComInf.hundredsDigit = (ushort)(nSetNo - 1);
                    break;
                case 3:
                    ComInf.nCom = (ushort)(nKmk + 33);
                    ComInf.DataNo = 0;
                    ComInf.hundredsDigit = (ushort)(nSetNo - 1);
                    break;
                case 4:
                    ComInf.nCom = (ushort)(nKmk + 63 - 18);
                    ComInf.DataNo = 0;
                    ComInf.hundredsDigit = (ushort)(nSetNo - 1);
                    break;
                case 5:
                    ComInf.nCom = (ushort)(nKmk + 68);
                    ComInf.DataNo = 0;
                    ComInf.hundredsDigit = (ushort)(nSetNo - 1);
                    break;
            }
            lstInf.Add(ComInf);
            return lstInf;
        }
        
        /// <summary>
        /// エラー判別
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        /// <param name="szRecv">受信データ</param>
        /// <returns>エラー種類</returns>
        public Ecst ComErrMk(int nEqNo, string szRecv)
        {
            nEqNo = Math.Max(1, nEqNo);

            Ecst retSts = Ecst._OK;
            // The five error codes in two-character steps: (IndexOf + 2) / 2 turns a match at
            // index 0, 2, 4, 6 or 8 into 1 to 5, e.g. "03" at index 4 gives 3 (out of range),
            // while a code that is absent gives (−1 + 2) / 2 = 0, which falls through to NG.
            string szError = "0102031112";
            string szReplyCode = null;
            string szErrCode = null;

            retSts = Ecst._OK;
            // The branch follows THTCom.SelectProtocol; a protocol number with no case here, such
            // as 1, leaves the result OK whatever was received.
            switch (THTCom.SelectProtocol)
            {
                case 0:
                    // Only the first character decides the outcome: empty or the string for byte
                    // 27 means no response, the string for byte 6 means OK, and the string for
                    // byte 21 means an error whose digit is the third character; any other first
                    // character is NG.
                    szReplyCode = API.Left(szRecv, 1);
                    if (szReplyCode == "" || szReplyCode == API.ConvByteToString(27))
                    {
                        retSts = Ecst._NonRespon;
                    }
                    else if (szReplyCode == API.ConvByteToString(6))
                    {
                        retSts = Ecst._OK;
                    }
                    else if (szReplyCode == API.ConvByteToString(21))
                    {
                        // Substring throws when the reply is shorter than three characters and
                        // Convert.ToInt16 throws on a non-digit; digits 1–5 map to the named
                        // states and any other number to NG.
                        szErrCode = szRecv.Substring(2, 1);
                        int nErrNo = Convert.ToInt16(szErrCode);
                        switch (nErrNo)
                        {
                            case 1:
                                retSts = Ecst._NonCmd;      // 未定義コマンド
                                break;
                            case 2:
                                retSts = Ecst._NonItem;     // 未定義項目
                                break;
                            case 3:
                                retSts = Ecst._OutRange;    // 設定範囲外
                                break;
                            case 4:
                                retSts = Ecst._ATStat;      // オートチューニング中
                                break;
                            case 5:
                                retSts = Ecst._KeyStat;     // キーロック
                                break;
                            default:
                                retSts = Ecst._NG;          // NG
                                break;
                        }
                        break;
                    }
                    else
                    {
                        retSts = Ecst._NG;
                    }
                    break;
                case 2:
                    if (szRecv == null || szRecv == "")
                    {
                        retSts = Ecst._NonRespon;       // 無応答
                    }
                    else if (szRecv.Length < 5)
                    {
                        retSts = Ecst._NG;              // NG
                    }
                    else
                    {
                        // The function code is taken from characters 3 and 4 of the text reply. An
                        // echo of 03, 06 or 10 means success, and 83 or 86 carries an error code
                        // in characters 5 and 6 (a reply that ends before them gives NG).
                        szReplyCode = szRecv.Substring(3, 2);

                        // Example: the reply ":01861265" has function code "86" and error code
                        // "12", found at index 8 of szError, so (8 + 2) / 2 = 5 gives key lock.
                        switch (szReplyCode)
                        {
                            case "":
                            case " ":
                                retSts = Ecst._NonRespon;       // 無応答
                                break;
                            case "03":
                            case "06":
                            case "10":
                                retSts = Ecst._OK;              // 正常
                                break;

                            case "83":
                            case "86":
                                if (szRecv.Length < 7)
                                {
                                    retSts = Ecst._NG;          // NG
                                    break;
                                }
                                szErrCode = szRecv.Substring(5, 2);
                                int nErrNo = (szError.IndexOf(szErrCode) + 2) / 2;

                                switch (nErrNo)
                                {
                                    case 1:
                                        retSts = Ecst._NonCmd;      // 未定義コマンド
                                        break;
                                    case 2:
                                        retSts = Ecst._NonItem;     // 未定義項目
                                        break;
                                    case 3:
                                        retSts = Ecst._OutRange;    // 設定範囲外
                                        break;
                                    case 4:
                                        retSts = Ecst._ATStat;      // オートチューニング中
                                        break;
                                    case 5:
                                        retSts = Ecst._KeyStat;     // キーロック
                                        break;
                                    default:
                                        retSts = Ecst._NG;          // ＮＧ
                                        break;
                                }
                                break;
                            default:
                                retSts = Ecst._NG;                  // ＮＧ
                                break;
                        }
                    }
                    break;
                case 3:
                    if (szRecv == null || szRecv == "")
                    {
                        retSts = Ecst._NonRespon;       // 無応答
                    }
                    else if (szRecv.Length < 5)
                    {
                        retSts = Ecst._NG;              // NG
                    }
                    else
                    {
                        // Each received character becomes two hex digits, so hex positions 2–3
                        // hold the second character and positions 4–5 the third. Example:
                        // characters with codes 0x01, 0x83, 0x02 give "018302…", read as an error
                        // reply with code "02", which maps to an undefined item; 0x90 is treated
                        // as an error reply as well.
                        string szHex = "";
                        foreach (char ch in szRecv.ToCharArray().ToList())
                        {
                            szHex += String.Format("{0:X2}", Convert.ToInt32(ch));
                        }

                        szReplyCode = szHex.Substring(2, 2);

                        switch (szReplyCode)
                        {
                            case "":
                            case " ":
                                retSts = Ecst._NonRespon;       // 無応答
                                break;
                            case "03":
                                retSts = Ecst._OK;              // 正常
                                break;
                            case "06":
                            case "10":
                                retSts = Ecst._OK;              // 正常
                                break;

                            case "83":
                            case "86":
                            case "90":
                                szErrCode = szHex.Substring(4, 2);
                                int nErrNo = (szError.IndexOf(szErrCode) + 2) / 2;

                                switch (nErrNo)
                                {
                                    case 1:
                                        retSts = Ecst._NonCmd;      // 未定義コマンド
                                        break;
                                    case 2:
                                        retSts = Ecst._NonItem;     // 未定義項目
                                        break;
                                    case 3:
                                        retSts = Ecst._OutRange;    // 設定範囲外
                                        break;
                                    case 4:
                                        retSts = Ecst._ATStat;      // オートチューニング中
                                        break;
                                    case 5:
                                        retSts = Ecst._KeyStat;  // キーロック
                                        break;
                                    default:
                                        retSts = Ecst._NG;          // ＮＧ
                                        break;
                                }
                                break;
                            default:
                                retSts = Ecst._NG;              // ＮＧ
                                break;
                        }
                    }
                    break;
            }
            // A key-lock result from any protocol clears setChange, beeps and then shows a modal
            // message box, so the caller gets the result only after the user closes it.
            if (retSts == Ecst._KeyStat)
            {
                setChange = 0;
                SystemSounds.Beep.Play();
                MessageBox.Show(Properties.Resources.msg039, Properties.Resources.msg000, MessageBoxButtons.OK);
            }
            return retSts;
        }

        /// <summary>
        /// 項目番号から読込みタイプを取り出す
        /// </summary>
        /// <param name="nCom">項目番号</param>
        /// <returns>返却する</returns>
        public EListType GetEListType(UInt16 nCom)
        {
            // The starting _AllRD is always overwritten because the default case sets _OneKmk;
            // only items 86, 87, 88, 90, 95, 100 and 107 get their own types.
            EListType retType = EListType._AllRD;
            switch (nCom)
            {
                case 86:
                    retType = EListType._InputRD;       // 入力値割込読込み
                    break;
                case 87:
                    retType = EListType._UpSclRD;       // 設定上限スケール値割込読込み
                    break;
                case 88:
                    retType = EListType._DnSclRD;       // 設定下限スケール値割込読込み
                    break;
                case 90:
                    retType = EListType._Alm1RD;        // ｱﾗｰﾑ1割込読込み
                    break;
                case 95:
                    retType = EListType._Alm2RD;        // ｱﾗｰﾑ2割込読込み
                    break;
                case 100:
                    retType = EListType._Alm3RD;        // ｱﾗｰﾑ3割込読込み
                    break;
                case 107:
                    retType = EListType._TransRD;        // 伝送ﾓｰﾄﾞMODE割込読込み
                    break;
                default:
                    retType = EListType._OneKmk;        // 1項目割込読込み
                    break;
            }

            return retType;

        }

        /// <summary>
        /// 項目リストを作成する
        /// </summary>
        /// <param name="type">タイプ</param>
        /// <param name="nCom">項目番号</param>
        /// <returns>作成する</returns>
        public List<ComRWInf> GetItemList(EListType type, UInt16 nCom=0)
        {
            // The list type decides the items. A full, online or ReadCancel's reread covers items
            // 1 to 12 and a write-all covers items 1 to 6. Any protocol other than 0, 2 or 3, and
            // any type not listed here, returns an empty list.
            List<ComRWInf> lstItem = new List<ComRWInf>();
            lstItem.Clear();

            ComRWInf ComInf;
            ushort Idx, i;


            switch (type)
            {
                case EListType._AllRD:
                case EListType._OnlineRD:
                case EListType._INTRD:
                    switch (OCK.Com.Protocol)
                    {
                        case 0:
                        case 2:
                        case 3:
                            // ComRWInf is a value type (its fields are set on an unassigned
                            // local), so each Add stores a copy of the current fields and the next
                            // iteration's writes leave earlier entries unchanged.
                            for (Idx = 0; Idx <= 11; Idx++)
                            {
                                ComInf.nCom = (ushort)(Idx + 1);
                                ComInf.DataNo = 0;
                                ComInf.hundredsDigit = 0;
                                lstItem.Add(ComInf);
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case EListType._WRITEALL:
                    switch (OCK.Com.Protocol)
                    {
                        case 0:
                        case 2:
                        case 3:
                            for (i = 0; i <= 5; i++)
                            {
                                ComInf.nCom = (ushort)(i + 1);
                                ComInf.DataNo = 0;
                                ComInf.hundredsDigit = 0;
                                lstItem.Add(ComInf);
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                // _OneKmk does not look at the protocol and returns one entry for nCom, which is 0
                // when the caller omits it.
                case EListType._OneKmk:
                    ComInf.DataNo = 0;
                    ComInf.hundredsDigit = 0;
                    ComInf.nCom = nCom;
                    lstItem.Add(ComInf);
                    break;
            }
            return lstItem;
        }

        /// <summary>
        /// 定期読込みスレッドを開始する
        /// </summary>
        public void ThreadRegularReadingStart()
        {
            // A new worker is created on every call and replaces the stored reference, so
            // ThreadRegularReadingEnd reaches only the latest one.
            _threadRegularReading = new ThreadRegularReading(this);
            _threadRegularReading.ProcStart();
        }
        /// <summary>
        /// 定期読込みスレッドを終了する
        /// </summary>
        public void ThreadRegularReadingEnd()
        {
            // Before the first start this returns at once; the reference is kept after ProcEnd, so
            // a second call invokes ProcEnd on the same worker again.
            if (_threadRegularReading == null)
                return;

            _threadRegularReading.ProcEnd();

            return;
        }
        /// <summary>
        /// 汎用読込みスレッドを開始する
        /// </summary>
        /// <param name="nReadEqNo">機器番号</param>
        /// <param name="lstReadItems">読込み項目</param> 
        /// <param name="bReadDisp">読込み中表示の有無</param>
        public void ThreadReadStart(int nReadEqNo, List<ComRWInf> lstReadItems, bool bReadDisp = true)
        {
            // Any read still tracked is aborted first, so at most one general read thread is
            // tracked at a time.
            ThreadReadEnd();

            //メイン表示を停止する
            MainDispEnable = false;
            SubDispEnable = false;

            // From here until ThreadReadEnd or the completion handler runs, both display update
            // flags stay false.
            _threadRead = new ThreadRead(this);
            // Cleared before the read starts so that ThreadReadState reports End, not an Abort
            // left from an earlier read, if this one is later stopped through ThreadReadEnd.
            _bReadAbort = false;
            _threadRead.LoadingDisp = bReadDisp;
            _threadRead.SetParameter(nReadEqNo, lstReadItems);
            // The handler is attached before ReadStart, so a read that finishes straight away
            // still reaches it.
            _threadRead.OnComplete += _threadRead_OnComplete;

            // nReadEqNo must be 0–95 because it indexes a 96-entry array.
            ComunicationError[nReadEqNo] = false;

            _threadRead.ReadStart();
        }
        /// <summary>
        /// 汎用読込みスレッドを終了する
        /// </summary>
        public void ThreadReadEnd()
        {
            if (_threadRead != null)
            {
                // Detaching before ReadAbort keeps the completion handler from handling this
                // aborted thread, so ThreadReadEnd does the same cleanup itself below.
                _threadRead.OnComplete -= _threadRead_OnComplete;

                _threadRead.ReadAbort();
                _threadRead = null;

                // モニタ一覧表示　割込み読込み
                SubDispUpdateReq = true;
                MainDispEnable = true;
                SubDispEnable = true;

                if (_nKeyOpeClearEqNo >= 0)
                {
                    _nKeyOpeClearEqNo = -1;
                }
            }
        }

        /// <summary>
        /// Completion handler for the general read; it repeats ThreadReadEnd's cleanup but without
        /// aborting, and it also records how the thread finished.
        /// </summary>
        void _threadRead_OnComplete(object sender, EventArgs e)
        {
            // The thread's Abort flag is copied before the reference is dropped, because once
            // _threadRead is null ThreadReadState can report Abort only through _bReadAbort.
            _bReadAbort = _threadRead.Abort;

            _threadRead.OnComplete -= _threadRead_OnComplete;
            _threadRead = null;

            // モニタ一覧表示　割込み読込み
            SubDispUpdateReq = true;
            MainDispEnable = true;
            SubDispEnable = true;

            if (_nKeyOpeClearEqNo >= 0)
            {
                _nKeyOpeClearEqNo = -1;
            }
        }

        /// <summary>
        /// 2進数の文字列データを10進数に変換する
        /// </summary>
        /// <param name="Value">値</param>
        /// <returns>取得する</returns>
        public long BinToDec(string Value)
        {
            // Convert.ToInt64 with base 2 throws FormatException on any character other than 0 or
            // 1 and accepts up to 64 digits, where a 64-digit string starting with 1 yields a
            // negative value.
            return (Convert.ToInt64(Value, 2));
        }

        /// <summary>
        /// 10進数のデータを2進数の文字列に変換する
        /// </summary>
        /// <param name="Value">値</param>
        /// <returns>返却する</returns>
        public string DecToBin(long Value)
        {
            // Zero gives "0", and a negative value comes out as its full 64-digit two's-complement
            // pattern.
            return (Convert.ToString(Value, 2));
        }

        /// <summary>
        /// 左へｎビットシフトする
        /// </summary>
        /// <param name="Value">値</param>
        /// <param name="n">シフト数</param>
        /// <returns>返却する</returns>
        public long RollLeft(long Value, byte n)
        {
            string str = null;
            long ret = 0;
            // Works on the binary text: the result is API.Mid of the digits from position n + 1
            // with n zeros appended. When the value has n + 1 or fewer binary digits the result is
            // 0, e.g. Value 5 ("101") with n = 2.
            str = DecToBin(Value);
            if ((n + 1) < str.Length)
            {
                str = API.Mid(str, n + 1) + new string('0', n);
                ret = BinToDec(str);
            }

            return ret;
        }

        /// <summary>
        /// 右へｎビットシフトする
        /// </summary>
        /// <param name="Value">値</param>
        /// <param name="n">シフト数</param>
        /// <returns>返却する</returns>
        public long RollRight(long Value, byte n)
        {
            string str = null;
            long ret = 0;
            str = DecToBin(Value);
            // Drops the last n binary digits. Example: 0x0500 is "10100000000", and n = 8 keeps
            // "101", which is 5. A value with n or fewer digits gives 0, n = 0 returns the value
            // unchanged, and a negative value is shifted as its 64-digit pattern, so the result
            // for n ≥ 1 is never negative.
            if (n < str.Length)
            {
                str = str.Substring(0, str.Length - n);
                ret = BinToDec(str);
            }

            return ret;
        }

        /// <summary>
        /// 読込みの機能
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        public void ReadCancel(int nEqNo)
        {
            // Every online item of the device is set back to its starting value from Com_Skc and
            // marked as holding data, then an interrupt read of the same items is started; with a
            // protocol other than 0, 2 or 3 both lists are empty and nothing is reset.
            List<ComRWInf> lstInfo = GetItemList(EListType._OnlineRD);
            foreach (ComRWInf info in lstInfo.ToList())
            {
                // GetItemList sets DataNo to 0 in every entry it builds, so this inner loop runs
                // once per item.
                for (int i = 0; i <= info.DataNo; i++)
                {
                    ushort nKmk = (ushort)(info.nCom + i);
                    string key = Common.GetDicKey(nEqNo, nKmk);
                    DataRD[key] = Com_Skc[nKmk];
                    DataEmpty[key] = false;
                }
            }
            ThreadReadStart(nEqNo, GetItemList(EListType._INTRD, 0));
            // The caller stays here, polling every 100 ms; Application.DoEvents lets the form
            // process messages meanwhile, so other UI handlers can run before this method returns.
            while (ThreadReadState == EThreadState.Processing)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 単位を付ける
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        /// <param name="nCom">通信アドレス</param>
        /// <returns></returns>
        public string MakeUnit(int nEqNo, ushort nCom)
        {
            // Only items 6 and 8 get the unit text from resource tani011; every other item gives
            // an empty string, and the device number does not change the result.
            string   strUnit = string.Empty;
            string szUnitMs = Properties.Resources.tani011;
            // 項目条件分岐
            switch (nCom)
            {
                case 6:     // 入力値
                    strUnit = szUnitMs;
                    break;
                case 8:     // SUBL1
                    strUnit = szUnitMs;
                    break;
            }
            return strUnit;
        }

        /// <summary>
        /// 状態フラグを更新する
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        public void UpdateStateFlag(int nEqNo)
        {          
            // 通信項目№10の読込み
            Sendcomm.OneItemRead(nEqNo, 10, 0, 0);
            // The flag value is taken from DataRD after OneItemRead returns; the lookup throws if
            // CreateDictionary has not created the key.
            string key = Common.GetDicKey(nEqNo, 10);
            Mon1_StateFlag[nEqNo].IntData = DataRD[key]; 
        }
        
        /// <summary>
        /// 接続機器リストを更新する
        /// </summary>
        public void RunItemArr_update()
        {
            // Example: ConnectCnt 3 with DataConnect[1] and DataConnect[3] true gives {1, 3}.
            // Device 0 is never listed, and ConnectCnt must stay below 96 so that i + 1 stays
            // inside the array.
            RunItemArr.Clear();

            // 機器番号
            for (int i = 0; i < OCK.ConnectCnt; i++)
            {
                if (DataConnect[i+1] == true)
                {
                    RunItemArr.Add((short)(i+1));
                }
            }
        }

        /// <summary>
        /// データディクショナリを作成する
        /// </summary>
        public void CreateDictionary()
        {
            // 資料のRD(6000)型式のテキィストファイルのデータを読み出す
            if (System.IO.File.Exists(@"DadrTHT.dat"))
            {
                // The relative path resolves against the current working directory. Each
                // comma-separated row needs at least eight fields: two strings, two passed through
                // API.ConvHexToInt, then four 16-bit integers. Row i fills index i of the Com_
                // arrays, so a fourteenth row overruns the 13-entry arrays.
                int i = 0;
                string[] fields;
                Microsoft.VisualBasic.FileIO.TextFieldParser MyReader = new Microsoft.VisualBasic.FileIO.TextFieldParser(@"DadrTHT.dat");
                MyReader.Delimiters = new string[] { "," };

                // テキィストファイル区切り文字
                while (!MyReader.EndOfData)
                {
                    fields = MyReader.ReadFields();
                    Com_Mno[i] = fields[0];
                    Com_Kmk[i] = fields[1];
                    Com_Sbt[i] = API.ConvHexToInt(fields[2]);
                    Com_Tbt[i] = API.ConvHexToInt(fields[3]);
                    Com_Min[i] = Int16.Parse(fields[4]);
                    Com_Max[i] = Int16.Parse(fields[5]);
                    Com_Skc[i] = Int16.Parse(fields[6]);
                    Com_Wrn[i] = Int16.Parse(fields[7]);
                    i++;
                }
                MyReader.Dispose();
            }
            else
            {
                //「資料のRD(6000)型式　異常終了」
                MessageBox.Show(Properties.Resources.msg014, Properties.Resources.msg000);
                // The process ends here with exit code 0 once the message is closed, so nothing
                // below runs without the file.
                Environment.Exit(0);
            }
            
            // All 13 rows must be present with distinct Com_Kmk values: a missing row leaves a
            // null key, which Dictionary.Add rejects, and a repeated name throws
            // ArgumentException.
            ItemCommon = new Dictionary<string, ItemCommonInfo>();
            ItemCommon.Clear();
            for (ushort ix = 0; ix < 13; ix++)
            {
                ItemCommon.Add(Com_Kmk[ix], new ItemCommonInfo(ix, Com_Sbt[ix], Com_Tbt[ix], Com_Min[ix], Com_Max[ix], Com_Skc[ix]));
            }

            // The items come from GetItemList, so OCK.Com.Protocol must already be 0, 2 or 3;
            // otherwise no keys are created and later DataRD lookups throw.
            List<ComRWInf> lstInfo = GetItemList(EListType._OnlineRD);

            // Dictionary(DataRD)にRD(6000)項目の保存 
            foreach (ComRWInf info in lstInfo.ToList())
            {
                // For each of items 1–12 and each device 0–95 the same starting value goes into
                // all six dictionaries, 96 × 12 = 1152 keys each. Add throws on an existing key
                // and the dictionaries are not cleared, so this method can run only once per
                // instance.
                for (int j = 0; j <= info.DataNo; j++)
                for (int nEq = 0; nEq < 96; nEq++)
                {
                    ushort nKmk = (ushort)(info.nCom + j);
                    string key = Common.GetDicKey(nEq, nKmk);
                    DataRD.Add(key, Com_Skc[nKmk]);
                    DataDefaut.Add(key, Com_Skc[nKmk]);
                    DataTemporary.Add(key, Com_Skc[nKmk]);
                    DataCopy.Add(key, Com_Skc[nKmk]);
                    DataRead.Add(key, Com_Skc[nKmk]);
                    DataEmpty.Add(key, false);
                }
            }
        }
        /// <summary>
        /// 通信ポートの存在確認
        /// </summary>
        /// <returns>返却する</returns>
        public bool ComHandleChk()
        {
            string port = _systemXML.Paramater.CommPort;
            string[] names = SerialPort.GetPortNames();
            // The configured name must equal one of the system's port names exactly, case
            // included. A match returns true without touching ComPortHandle; only a miss clears
            // it.
            foreach (string comname in names.ToList())
            {
                if (port == comname)
                {
                    return true;
                }
            }

            ComPortHandle = false;

            return false;
        }

        /// <summary>
        /// 通信設定ファイルを更新する
        /// </summary>
        /// <param name="protocol">プロトコル</param>
        /// <param name="Port">通信ポート</param>
        /// <param name="Speed">通信速度</param>
        /// <param name="Parity">パリティ</param>
        /// <param name="Databit">データビット</param>
        /// <param name="Stopbit">ストップビット</param>
        /// <param name="Timeout">タイムアウト</param>
        /// <param name="Sendwait">送信ウェイト</param>
        public void LoadComSet(short protocol, string Port, string Speed, 
                               Parity Parity, string Databit, StopBits Stopbit, 
                               short Timeout, short Sendwait)
        {
            try
            {
                // Each setting is assigned only when it differs from THTCom's current value, while
                // TimeOut and Sendwait are always assigned.
                if (THTCom.SelectProtocol != protocol)         // プロトコル
                {
                    THTCom.SelectProtocol = protocol;
                }
                if (THTCom.Parity != Parity)                   // パリティー
                {
                    THTCom.Parity = Parity;
                }
                if (THTCom.BaudRate != Speed)                  // 通信速度
                {
                    THTCom.BaudRate = Speed;
                }
                if (THTCom.DataBit != Databit)                 // データビット
                {
                    THTCom.DataBit = Databit;
                }
                if (THTCom.StopBit != Stopbit)                 // ストップビット
                {
                    THTCom.StopBit = Stopbit;
                }

                THTCom.TimeOut = Timeout;                      // タイムアウト
                THTCom.Sendwait = Sendwait;

                // When the port name changes, the current port is closed before the name is
                // swapped.
                if (THTCom.Port != Port)                       // 通信ポート
                {
                    THTCom.PortClose();
                    THTCom.Port = Port;
                }

                // Whatever changed, the method ends with the port closed and the flags set to
                // present but not open.
                THTCom.PortClose();
                ComPortHandle = true;
                ComPortOpen = false;
                                                            
            }
            catch (Exception)
            {
                // Only error number 8012 from Microsoft.VisualBasic's Err object is handled, by
                // opening and closing the port once; any other exception is swallowed and the
                // flags keep their earlier values.
                if (Microsoft.VisualBasic.Information.Err().Number == 8012)
                {
                    // 無い場合の処理
                    ComPortHandle = false;
                    THTCom.PortOpen();
                    THTCom.PortClose();
                    ComPortHandle = true;
                    ComPortOpen = false;
                }
            }
        }

        /// <summary>
        /// プロトコルを更新する
        /// </summary>
        /// <param name="USBFlg">USBフラグ</param>
        public void Protocol_Update(bool USBFlg = false)
        {
            // The USB flag takes priority over OCK.Com.Protocol and sets the same values as the
            // default branch below.
            if (USBFlg == true)
            {
                OCK.Protcol.SubCode = API.ConvByteToString(0x20);
                OCK.Protcol.ReadCode = API.ConvByteToString(0x20);
                OCK.Protcol.WriteCode = API.ConvByteToString(0x50);
                OCK.Protcol.Datanum = "";
                OCK.Protcol.Bytenum = "";
            }
            else
            {
                switch (OCK.Com.Protocol)
                {
                    // 1:1従来プロトコル
                    case 0:
                        OCK.Protcol.SubCode = API.ConvByteToString(0x20);
                        OCK.Protcol.ReadCode = API.ConvByteToString(0x20);
                        OCK.Protcol.WriteCode = API.ConvByteToString(0x50);
                        OCK.Protcol.Datanum = "0001";
                        OCK.Protcol.Bytenum = "02";
                        break;

                    // 1:N MODBUS-ASCII
                    case 2:
                        // Protocol 2 uses two-digit text codes and leaves Bytenum empty, while
                        // protocol 3 keeps Bytenum "02" and leaves SubCode empty.
                        OCK.Protcol.SubCode = "00";
                        OCK.Protcol.ReadCode = "03";
                        OCK.Protcol.WriteCode = "06";
                        OCK.Protcol.Datanum = "0001";
                        OCK.Protcol.Bytenum = "";
                        break;

                    // 1:N MODBUS-RTU
                    case 3:
                        OCK.Protcol.SubCode = "";
                        OCK.Protcol.ReadCode = "03";
                        OCK.Protcol.WriteCode = "06";
                        OCK.Protcol.Datanum = "0001";
                        OCK.Protcol.Bytenum = "02";
                        break;
                    
                    default:
                        // Any other protocol number gets the USB values, with Datanum and Bytenum
                        // empty.
                        OCK.Protcol.SubCode = API.ConvByteToString(0x20);
                        OCK.Protcol.ReadCode = API.ConvByteToString(0x20);
                        OCK.Protcol.WriteCode = API.ConvByteToString(0x50);
                        OCK.Protcol.Datanum = "";
                        OCK.Protcol.Bytenum = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 文字列の作成と返却する
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        /// <param name="nCom">項目番号</param>
        /// <returns>返却する</returns>
        public string MakeText(int nEqNo, ushort nCom)
        {
            string strDis = null;
            Int16 sDigit = 0;
            string strKmk = Common.GetDicKey(nEqNo, nCom);
            // DataRD is indexed before DataEmpty is checked, so a missing key throws
            // KeyNotFoundException even for an empty item; nCom must be below 13 because it
            // indexes Com_Sbt.
            Int16 sData = DataRD[strKmk];
            if (DataEmpty[strKmk] == true)
                return " ";

            // Bits 8–12 of Com_Sbt are shifted down and bit 13 is tested. Example: Com_Sbt 0x2000
            // with a stored 125 gives "02:05" (125 / 60 = 2, 125 % 60 = 5), and a negative value
            // gives "----"; a nonzero value in bits 8–12 skips the time format even when bit 13 is
            // set.
            long nBunrui = RollRight(Com_Sbt[nCom] & 0x1F00, 8);
            if (nBunrui == 0 && (Com_Sbt[nCom] & 0x2000) == 0x2000)
            {
                // 時間表示
                if (sData < 0)
                {
                    // 設定値が負の場合
                    strDis = "----";
                }
                else
                {
                    strDis = String.Format("{0:00}:{1:00}", (sData / 60), (sData % 60));
                }
                return strDis;
            }
            // 小数点位置設定の取得
            sDigit = GetDigit(nEqNo, nCom);

            // 文字列の作成    -9999～3200
            strDis = MakeDigit(sData, sDigit);
            return strDis;
        }
        
        /// <summary>
        /// データ設定してから桁数文字列にして返却する
        /// </summary>
        /// <param name="sValue">データ値</param>
        /// <param name="sDigit">桁+数</param>
        /// <returns>返却する</returns>
        public string MakeDigit(Int16 sValue, Int16 sDigit)
        {
            // Dividing by 10^sDigit moves the decimal point and the F format then shows exactly
            // sDigit places, e.g. −50 with 2 gives "-0.50". The text uses the current culture's
            // decimal separator.
            string str = string.Empty;

            //データ設定
            double dValue = sValue / Math.Pow(10, sDigit);

            // An sDigit outside 0–4 matches no case, and the method then returns an empty string.
            switch (sDigit)
            {
                //桁数文字列
                case 0:
                    str = String.Format("{0:F0}", dValue);
                    break;
                case 1:
                    str = String.Format("{0:F1}", dValue);
                    break;
                case 2:
                    str = String.Format("{0:F2}", dValue);
                    break;
                case 3:
                    str = String.Format("{0:F3}", dValue);
                    break;
                case 4:
                    str = String.Format("{0:F4}", dValue);
                    break;
            }

            return str;
         }

        /// <summary>
        /// 小数点の桁数を取得する
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        /// <param name="nCom">項目番号</param>
        /// <returns>取得する</returns>
        public Int16 GetDigit(int nEqNo, int nCom)
        {
            long nSetNo;
            Int16 sDigNum = 0;

            // 小数点情報の取得
            long nSyosu = RollRight((Com_Sbt[nCom] & 0x07), 0);

            // The shift by 0 leaves the low three bits of Com_Sbt unchanged: 1–3 are the decimal
            // places themselves, 4 defers to bits 3–7 and the device's sensor, and 0 and 5–7 give
            // 0.
            switch (nSyosu)
            {
                // 温度小数点なし
                case 0:
                    if ((Com_Sbt[nCom] & 0x2000) == 0x2000)     // 時間設定項目は小数点表示なし
                    {
                        sDigNum = 0;
                    }
                    break;
                // 温度小数点一桁
                case 1:
                    sDigNum = 1;
                    break;
                // 温度小数点二桁
                case 2:
                    sDigNum = 2;
                    break;
                // 温度小数点三桁
                case 3:
                    sDigNum = 3;
                    break;
                // 入力設定
                case 4:
                    // Bits 3–7 are shifted down. Example: Com_Sbt 0x2C has low bits 4 and bits 3–7
                    // equal to 5, so a device with sensor 12 gets one place and one with sensor 2
                    // gets none.
                    nSetNo = RollRight((Com_Sbt[nCom] & 0xF8), 3);

                    switch (nSetNo)
                    {
                        case 5:
                            // OCK.UDS must hold an entry for nEqNo; a null or shorter array makes
                            // this lookup throw.
                            switch (OCK.UDS[nEqNo].Sensor)
                            {
                                case 1:
                                case 7:
                                case 11:
                                case 12:
                                case 16:
                                case 22:
                                case 26:
                                case 27:
                                case 30:
                                case 31:
                                case 32:
                                case 33:
                                case 34:
                                case 35:
                                    sDigNum = 1;
                                    break;

                                default:
                                    sDigNum = 0;
                                    break;
                            }
                            break;
                        case 19:
                        case 28:
                        case 29:
                            // For types 19, 28 and 29, sensors 30–35 use the device's configured
                            // Digit, and every other sensor gets one place.
                            switch (OCK.UDS[nEqNo].Sensor)
                            {
                                case 30:
                                case 31:
                                case 32:
                                case 33:
                                case 34:
                                case 35:
                                    sDigNum = OCK.UDS[nEqNo].Digit;
                                    break;
                                default:
                                    sDigNum = 1;
                                    break;
                            }
                            break;
                        case 7:
                        case 22:
                            // For types 7 and 22, the one-place sensors are those of type 5
                            // without 30–35, which here take the configured Digit; all other
                            // sensors get none.
                            switch (OCK.UDS[nEqNo].Sensor)
	                        {
                                case 1:
                                case 7:
                                case 11:
                                case 12:
                                case 16:
                                case 22:
                                case 26:
                                case 27:
                                    sDigNum = 1;
                                    break;

                                case 30:
                                case 31:
                                case 32:
                                case 33:
                                case 34:
                                case 35:
                                    sDigNum = OCK.UDS[nEqNo].Digit;
                                    break;

                                default:
                                    sDigNum = 0;
                                    break;
			                }

                        break;
                        case 17:
                        case 18:
                            // Types 17 and 18 look at item 107 of device 0, not of nEqNo: a stored
                            // 2 there forces one place for every device, otherwise the device's
                            // configured Digit is used.
                            if (DataRD[Common.GetDicKey(0, 107)] == 2)
                            {
                                sDigNum = 1;
                                break;
                            }
                            sDigNum = OCK.UDS[nEqNo].Digit;
                            break;
                        default:
                            // Any setting type not listed uses the device's configured Digit.
                            sDigNum = OCK.UDS[nEqNo].Digit;
                            break;
                    }
                    break;
                default:
                    sDigNum = 0;
                    break;
            }
            return sDigNum;
        }
        
        /// <summary>
        /// 範囲の作成
        /// </summary>
        /// <param name="nEqNo">機器番号</param>
        /// <param name="nCom">項目番号</param>
        /// <returns>返却する</returns>
        public RANGE MakeRange(int nEqNo, ushort nCom)
        {
            RANGE range;
            range = new RANGE();

            // 小数点位置設定の取得
            float fMax = 0, fMin = 0;
            // Unlike MakeText, this tests bits 3–7: only a 0 there copies the table's Min and Max,
            // e.g. Com_Sbt 0x01 gives the table bounds with one place, while 0x2C gives 0 to 0.
            long nBunrui = RollRight((Com_Sbt[nCom] & 0xF8), 3);

            switch (nBunrui)
            {
                // 絶体値
                case 0:
                    // 項目設定値上限値の取得
                    fMax = Com_Max[nCom];

                    // 項目設定値下限値の取得
                    fMin = Com_Min[nCom];
                    break;
                // その他の区分の場合、上限値・下限値は0とする
                default:
                    break;
            }

            range.Upper = fMax;
            range.Lower = fMin;
            // Upper and Lower keep the raw integers from the table; the decimal places are
            // reported beside them in Digit, not applied to them.
            range.Digit = GetDigit(nEqNo, nCom);

            return range;
        }
        #region 印刷
        /// <summary>
        /// 印刷を行う
        /// </summary>
        /// <param name="sender">送信部</param>
        public void Printset(object sender)
        {
            try
            {
                // 親フォームを検索
                Form f = sender as Form;
                // A sender that is not a Form ends the method without printing.
                if (f == null) return;

                // Print Screen押下時に最前面に表示しているFormを画像とする
                bool bPrevTopMost = f.TopMost;
                // The form is made topmost and redrawn, and the short pause lets it paint before
                // the keystroke, so the window capture shows this form; its earlier TopMost value
                // is restored right afterwards.
                f.TopMost = true;
                f.Refresh();
                System.Threading.Thread.Sleep(40);
                // In SendKeys syntax % is Alt, so this sends Alt+Print Screen, which on Windows
                // copies the active window to the clipboard.
                SendKeys.SendWait("%{PRTSC}");
                f.TopMost = bPrevTopMost;

                // The 100 ms pause gives the clipboard time to receive the image before it is
                // read.
                System.Threading.Thread.Sleep(100);
                //印刷イメージ取得
                _printScreen = null;
                if (Clipboard.ContainsImage())
                {
                    _printScreen = Clipboard.GetData(DataFormats.Bitmap) as Image;
                }

                // When no image reached the clipboard (Mono on X11 captures nothing with that key),
                // the window is captured from the screen instead.
                if (_printScreen == null)
                {
                    _printScreen = new Bitmap(f.Width, f.Height);
                    using (Graphics g = Graphics.FromImage(_printScreen))
                    {
                        // Copies the form's outer bounds from its Location, which is in screen
                        // coordinates for a top-level form.
                        g.CopyFromScreen(f.Location, Point.Empty, f.Size);
                    }
                }

                using (PrintDocument doc = new PrintDocument())
                {
                    // Landscape is requested, and A4 is chosen only if the printer lists it;
                    // otherwise the printer's default paper stays.
                    doc.DefaultPageSettings.Landscape = true;

                    foreach (PaperSize pkSize in doc.PrinterSettings.PaperSizes)
                    {
                        if (pkSize.Kind == PaperKind.A4)
                        {
                            doc.DefaultPageSettings.PaperSize = pkSize;
                            break;
                        }
                    }

                    //ページ余白設定
                    doc.DefaultPageSettings.Margins.Top = 20;
                    // Margins are in hundredths of an inch, as PageSettings uses.
                    doc.DefaultPageSettings.Margins.Bottom = 20;
                    doc.DefaultPageSettings.Margins.Left = 30;
                    doc.DefaultPageSettings.Margins.Right = 20;

                    // プリントダイアログ生成
                    using (PrintDialog printDlg = new PrintDialog())
                    {
                        printDlg.Document = doc;
                        // Only an all-pages choice is offered and the page range is limited to 1,
                        // so the AllPages case below is the one normally taken.
                        printDlg.AllowCurrentPage = false;
                        printDlg.AllowSomePages = false;
                        printDlg.AllowSelection = false;
                        printDlg.PrinterSettings.MinimumPage = 1;
                        printDlg.PrinterSettings.MaximumPage = MAX_PAGE_COUNT;
                        printDlg.PrinterSettings.FromPage = 1;
                        printDlg.PrinterSettings.ToPage = 1;
                        printDlg.UseEXDialog = true;

                        // Cancelling the dialog returns before anything is previewed or printed,
                        // and the using blocks dispose the dialog and document.
                        if (printDlg.ShowDialog(f) != DialogResult.OK)
                        {
                            return;
                        }

                        // 印刷範囲の設定
                        switch (printDlg.PrinterSettings.PrintRange)
                        {
                            // 全ページ
                            case PrintRange.AllPages:
                                // _pageNumber seeds the page counter that doc_PrintPage advances.
                                _pageNumber = 1;
                                doc.PrinterSettings.FromPage = 1;
                                doc.PrinterSettings.ToPage = 1;
                                break;
                            // カレントページ
                            case PrintRange.CurrentPage:
                                _pageNumber = 1;
                                doc.PrinterSettings.FromPage = 1;
                                doc.PrinterSettings.ToPage = 1;
                                break;
                            case PrintRange.Selection:
                                _pageNumber = 2;
                                doc.PrinterSettings.FromPage = 2;
                                doc.PrinterSettings.ToPage = 3;
                                break;
                            case PrintRange.SomePages:
                                _pageNumber = printDlg.PrinterSettings.FromPage;
                                break;
                        }
                    }

                    // 部数カウンタの初期化
                    _copyNumber = 1;

                    // 印刷時に呼び出すメソッドを指定
                    doc.PrintPage += doc_PrintPage;

                    // 印刷プレビュー画面生成
                    using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                    {
                        // The document goes only to the preview dialog, which raises PrintPage to
                        // render it; printing from the preview window raises PrintPage again for
                        // the printer.
                        ppd.Document = doc;
                        ppd.StartPosition = FormStartPosition.CenterScreen;
                        ppd.Size = new Size(40, 60);
                        ppd.ShowIcon = false;
                        ppd.ShowDialog(f);
                    }
                    doc.PrintPage -= doc_PrintPage;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed capture or printer access, ends in a message box
                // titled with this method's name.
                MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The whole capture is stretched into a fixed 1024 × 768 area at (80, 30); in the
            // default print units of hundredths of an inch that is 10.24 × 7.68 inches, which fits
            // on landscape A4 (11.69 × 8.27 inches), and captures of other shapes are stretched to
            // 4:3.
            Rectangle srcRect = new Rectangle(0, 0, _printScreen.Width, _printScreen.Height);
            Rectangle destRect = new Rectangle(80, 30, 1024, 768);

            //描画設定
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.DrawImage(_printScreen, destRect, srcRect, GraphicsUnit.Pixel);

            // Collated output prints the page range and then repeats it per copy, while uncollated
            // output repeats each page Copies times before the next. With one page and Copies 2,
            // both branches ask for exactly one more page and then stop.
            if (e.PageSettings.PrinterSettings.Collate)
            {
                if (_pageNumber < e.PageSettings.PrinterSettings.ToPage)
                {
                    e.HasMorePages = true;
                    _pageNumber++;
                }
                else if (_copyNumber < e.PageSettings.PrinterSettings.Copies)
                {
                    e.HasMorePages = true;
                    _pageNumber = e.PageSettings.PrinterSettings.FromPage;
                    _copyNumber++;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            else
            {
                if (_copyNumber < e.PageSettings.PrinterSettings.Copies)
                {
                    e.HasMorePages = true;
                    _copyNumber++;
                }
                else if (_pageNumber < e.PageSettings.PrinterSettings.ToPage)
                {
                    e.HasMorePages = true;
                    _copyNumber = 1;
                    _pageNumber++;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
        }
        #endregion 印刷

        /// <summary>
        /// アプリケ一ション終了
        /// </summary>
        public void Monitor_end()
        {
            try
            {
                // Settings are saved first so they are written even if closing the port fails; an
                // exception skips the remaining steps and is only shown in a message box.
                this.SystemXML.Write();

                ThreadRegularReadingEnd();

                THTCom.PortClose();     // 通信クローズ
                // THTCom is null from here on, so any later call that uses it, including another
                // Monitor_end, throws.
                THTCom = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string GetEqAddr(int nNo)
        {
            // Protocol 0 turns the number into the single character for byte 32 + nNo, e.g. device
            // 1 gives byte 33, and the byte cast wraps above 223 under default unchecked
            // arithmetic. Other protocols give two lowercase hex digits, e.g. 10 gives "0a" and
            // 255 gives "ff", while 256 grows to "100".
            if (OCK.Com.Protocol == 0)
            {
                return API.ConvByteToString((byte)(32 + nNo));
            }
            else
            {
                return string.Format("{0:x2}", nNo);
            }
        }
        #endregion
    }
    
}
