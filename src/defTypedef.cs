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
