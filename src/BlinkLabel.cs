using System.Drawing;

namespace JALLEZA
{
    /// <summary>
    /// Label that blinks by handing its colours, interval and on/off state to a BlinkExecute
    /// helper tied to this control.
    /// </summary>
    public class BlinkLabel :
        System.Windows.Forms.Label, IBlinkable
    {
        private BlinkExecute _blink;

        /// <summary>
        /// 点滅On時の背景色
        /// </summary>
        public Color BlinkOnBackColor
        {
            get { return _blink.BlinkOnBackColor; }
            set { _blink.BlinkOnBackColor = value; }
        }

        /// <summary>
        /// 点滅Off時の背景色
        /// </summary>
        public Color BlinkOffBackColor
        {
            get { return _blink.BlinkOffBackColor; }
            set { _blink.BlinkOffBackColor = value; }
        }

        /// <summary>
        /// 点滅On時の文字色
        /// </summary>
        public Color BlinkOnForeColor
        {
            get { return _blink.BlinkOnForeColor; }
            set { _blink.BlinkOnForeColor = value; }
        }

        /// <summary>
        /// 点滅Off時の文字色
        /// </summary>
        public Color BlinkOffForeColor
        {
            get { return _blink.BlinkOffForeColor; }
            set { _blink.BlinkOffForeColor = value; }
        }

        /// <summary>
        /// 点滅周期（msec）
        /// </summary>
        public int Interval
        {
            get { return _blink.Interval; }
            set { _blink.Interval = value; }
        }

        public BlinkLabel()
            : base()
        {
            _blink = new BlinkExecute(this);
        }

        /// <summary>
        /// 点滅開始/停止
        /// </summary>
        /// <param name="bBlink">点滅するかどうか</param>
        public void Blink(bool bBlink)
        {
            _blink.Blink(bBlink);
        }
    }
}
