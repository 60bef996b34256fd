/*
 * Enumerations shared across the program: communication result codes, where a unit's shown values
 * came from, which item list a read or write uses, and the state of a background thread.
 */
namespace JALLEZA
{
    /// <summary>
    /// 通信結果（_COMErr 以上はすべてエラー）
    /// </summary>
    public enum Ecst
    {
        _OK = 0,
        _COMErr,
        _NG,
        _NonRespon,
        _NonCmd,
        _NonItem,
        _OutRange,
        _ATStat,
        _KeyStat
    }

    /// <summary>
    /// 表示データの取得元
    /// </summary>
    public enum ERDFs
    {
        _NoneFile = 0,      // 未読込み（初期値）
        _THTFile,           // 機器から読込み
        _ReadFile,          // ファイルから読込み
        _CopyData           // 他の機器からコピー
    }

    /// <summary>
    /// 読み書き項目リストの種類
    /// </summary>
    public enum EListType
    {
        _AllRD,
        _OnlineRD,
        _WRITEALL,
        _OneKmk,
        _INTRD,
        _InputRD,
        _UpSclRD,
        _DnSclRD,
        _Alm1RD,
        _Alm2RD,
        _Alm3RD,
        _TransRD
    }

    /// <summary>
    /// スレッドの状態
    /// </summary>
    public enum EThreadState
    {
        /// <summary>
        /// The main form polls the read thread while it is in this state, sleeping and pumping
        /// messages until the state changes.
        /// </summary>
        Processing,
        Abort,
        End
    }
}
