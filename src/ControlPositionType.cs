namespace JALLEZA
{
    /// <summary>
    /// コントロールの属性情報
    /// </summary>
    public struct ControlPositionType
    {
        // 初期化時の位置
        public float Left;
        public float Top;
        public float Width;
        public float Height;
        public float FontSize;
        public string FontName;
        // 色表現（BGRではなくRGB）
        public long Fontcolor;
        public System.Drawing.FontStyle FontStyle;
        public string TextAlign;
        public string Text;

        /// <summary>
        /// 図形
        /// </summary>
        public string Shape;

        /// <summary>
        /// 重なり順
        /// </summary>
        public float order;

        /// <summary>
        /// コントロール名
        /// </summary>
        public string Name;

        /// <summary>
        /// フォント
        /// </summary>
        public System.Drawing.Font Font;
        
    }

}
