namespace JALLEZA
{
    /// <summary>
    /// 通信リード・ライト用
    /// </summary>
    public struct ComRWInf
    {
        /// <summary>
        /// 対象通信番号
        /// </summary>
        public ushort nCom;
        /// <summary>
        /// 2014/12/18 アスキー変換用の値追加
        /// </summary>
        public ushort hundredsDigit;
        /// <summary>
        /// 2014/12/18 データ数の追加
        /// </summary>
        public short DataNo;
    }

    public struct ComSearch
    {
        /// <summary>
        /// 同じデータを探した時のフラグ
        /// true:同じデータがあった false:同じデータがなかった
        /// </summary>
        public bool Searchflg;
    }
}

namespace JALLEZA
{
    /// <summary>
    /// 設定範囲
    /// </summary>
    public struct RANGE
    {
        public float Upper;
        public float Lower;
        public short Digit;
    }

    /// <summary>
    /// PID
    /// </summary>
    public struct EPID
    {
    }

    /// <summary>
    /// 通信項目の共通情報（DadrTHT.dat の1行）
    /// </summary>
    public class ItemCommonInfo
    {
        public ushort No;
        public int Sbt;
        public int Tbt;
        public short Min;
        public short Max;
        public short Default;

        public ItemCommonInfo(ushort no, int sbt, int tbt, short min, short max, short def)
        {
            No = no;
            Sbt = sbt;
            Tbt = tbt;
            Min = min;
            Max = max;
            Default = def;
        }
    }
}
