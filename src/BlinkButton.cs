/*
 * Extends the Windows Forms Button with blink settings. The four colours and the interval live in
 * the BlinkExecute object that the constructor creates with this button, and each property only
 * forwards to it. Blink passes the start or stop request to the same object. The two explicit
 * interface members expose the base Button's UseVisualStyleBackColor and Enabled through
 * IBlinkableButton and IBlinkable without adding public members.
 */
using System.Drawing;

namespace JALLEZA
{
    public class BlinkButton :
        System.Windows.Forms.Button, IBlinkableButton
    {
        /// <summary>
        /// Created in the constructor and never replaced, so every property access after
        /// construction reaches the same object.
        /// </summary>
        private BlinkExecute _blink;

        /// <summary>
        /// 点滅中のボタンの背景色を取得・設定
        /// </summary>
        [System.ComponentModel.Category("点滅設定")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Red")]
        [System.ComponentModel.Description("点滅On時の背景色を設定します。")]
        public System.Drawing.Color BlinkOnBackColor
        {
            // The button keeps no copy of the colour. DefaultValue sets nothing: the designer only
            // leaves out generated code for a value equal to it.
            get { return _blink.BlinkOnBackColor; }
            set { _blink.BlinkOnBackColor = value; }
        }
        /// <summary>
        /// 点滅Off時の背景色
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Control")]
        [System.ComponentModel.Category("点滅設定")]
        [System.ComponentModel.Description("点滅Off時の背景色を設定します。")]
        public System.Drawing.Color BlinkOffBackColor
        {
            get { return _blink.BlinkOffBackColor; }
            set { _blink.BlinkOffBackColor = value; }
        }

        /// <summary>
        /// 点滅On時の文字色
        /// </summary>
        [System.ComponentModel.Category("点滅設定")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "ControlText")]
        [System.ComponentModel.Description("点滅On時の文字色を設定します。")]
        public System.Drawing.Color BlinkOnForeColor
        {
            get { return _blink.BlinkOnForeColor; }
            set { _blink.BlinkOnForeColor = value; }
        }
        /// <summary>
        /// 点滅Off時の文字色
        /// </summary>
        [System.ComponentModel.Category("点滅設定")]
        [System.ComponentModel.Description("点滅Off時の文字色を設定します。")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "ControlText")]
        public System.Drawing.Color BlinkOffForeColor
        {
            get { return _blink.BlinkOffForeColor; }
            set { _blink.BlinkOffForeColor = value; }
        }

        /// <summary>
        /// 点滅周期（msec）
        /// </summary>
        [System.ComponentModel.Description("点滅周期（msec）を設定します。")]
        [System.ComponentModel.DefaultValue(500)]
        [System.ComponentModel.Category("点滅設定")]
        public int Interval
        {
            // Given in milliseconds and passed on without any range check here.
            get { return _blink.Interval; }
            set { _blink.Interval = value; }
        }

        public BlinkButton()
            : base()
        {
            // Passing this gives the helper the button itself, including the interface members
            // declared below.
            _blink = new BlinkExecute(this);
        }

        /// <summary>
        /// 点滅開始/停止
        /// </summary>
        /// <param name="bBlink">点滅するかどうか</param>
        public void Blink(bool bBlink)
        {
            // The request is passed through unchanged, and this button keeps no blink state of its
            // own.
            _blink.Blink(bBlink);
        }

        /// <summary>
        /// This is an explicit implementation, so it is reachable only through the interface, and
        /// it reads and writes the Button's own property.
        /// </summary>
        bool IBlinkableButton.UseVisualStyleBackColor
        {
            get
            {
                return this.UseVisualStyleBackColor;
            }
            set
            {
                this.UseVisualStyleBackColor = value;
            }
        }
        /// <summary>
        /// IBlinkable is reached through IBlinkableButton, the only interface named in the class
        /// declaration. This member maps it to Control.Enabled.
        /// </summary>
        bool IBlinkable.Enabled
        {
            get
            {
                return this.Enabled ;
            }
            set
            {
                this.Enabled = value;
            }
        }
    }
}
