namespace JALLEZA
{
    /// <summary>
    /// StateMgr
    /// </summary>
    public class StateMgr
    {
        /// <summary>
        /// Holds up to 16 status bits in the low part of an int; higher bits can be stored but
        /// BitData does not report them.
        /// </summary>
        private int _state;
        /// <summary>
        /// 状態データ設定/取得
        /// </summary>
        public int IntData
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 状態Bitデータをboolリストにする
        /// </summary>
        public bool[] BitData
        {
            get   // 取得処理
            {
                // Index i of the result is bit i, for example a state of 5 gives true at indexes 0
                // and 2.
                bool[] bList = new bool[16];
                int state = _state;
                for (int i = 0; i < 16; i++)
                {
                    int chk = 1 << i;
                    if ((state & chk) != 0)
                    {
                        bList[i] = true;
                    }
                }
                return bList;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public StateMgr()
        {
            _state = 0;
        }

        /// <summary>
        /// 状態設定（ON）
        /// </summary>
        /// <param name="onState">ON状態</param>
        public void BitON(int onState)
        {
            // onState may hold several bits; all of them are set at once and other bits stay
            // unchanged.
            _state |= onState;
        }
        /// <summary>
        /// 状態設定（OFF）
        /// </summary>
        /// <param name="offState">OFF状態</param>
        public void BitOFF(int offState)
        {
            _state &= ~offState;
        }
        /// <summary>
        /// ON状態/非ON状態
        /// </summary>
        /// <param name="chkState">チェック状態</param>
        /// <returns>
        /// true：ON状態
        /// false：非ON状態
        /// </returns>
        public bool BitONCheck(int chkState)
        {
            // True when any one of the given bits is set, not only when all of them are; a mask of
            // 0 always gives false.
            if ((_state & chkState) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// OFF状態/非OFF状態
        /// </summary>
        /// <param name="chkState">チェック状態</param>
        /// <returns>
        /// true：OFF状態
        /// false：非OFF状態
        /// </returns>
        public bool BitOFFCheck(int chkState)
        {
            // True only when none of the given bits is set, so a mask of 0 always gives true. This
            // is not the opposite of BitONCheck for masks with more than one bit.
            if ((_state & chkState) != 0)
            {
                return false;
            }
            return true;
        }
    }
}
