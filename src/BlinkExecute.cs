/*
 * Flashes a control by alternating its background and text colors on a Windows Forms timer, whose
 * ticks run on the UI thread. Blink(true) saves the target's current colors, and for a button also
 * its UseVisualStyleBackColor, then paints the lit state at once and starts the timer; each tick
 * flips between the lit and unlit colors. Blink(false) stops the timer, puts the saved values back
 * and resets the phase, so the next run again starts lit. When the target is a Control, the timer
 * is disposed together with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// IBlinkableインターフェイスを実装したコントロールを点滅させる処理を実行するクラス。
    /// </summary>
    public class BlinkExecute
    {
        /// <summary>
        /// 点滅用タイマー。
        /// </summary>
        private Timer _timerMain;

        /// <summary>
        /// 点滅実行中かどうか。
        /// </summary>
        private bool _bBlink;

        /// <summary>
        /// 点滅前の背景色。
        /// </summary>
        private Color _backColorDefault;

        /// <summary>
        /// 点滅前の文字色。
        /// </summary>
        private Color _foreColorDefault;

        /// <summary>
        /// 点灯時の背景色。
        /// </summary>
        public Color BlinkOnBackColor;

        /// <summary>
        /// 消灯時の背景色。
        /// </summary>
        public Color BlinkOffBackColor;

        /// <summary>
        /// 点灯時の文字色。
        /// </summary>
        public Color BlinkOnForeColor;

        /// <summary>
        /// 消灯時の文字色。
        /// </summary>
        public Color BlinkOffForeColor;

        /// <summary>
        /// ターゲット。
        /// </summary>
        private IBlinkable _target;

        /// <summary>
        /// UseVisualStyleBackColor of a button target as it was when blinking started, written back
        /// by Blink(false).
        /// </summary>
        private bool _bUseVisualStyleBackColor;

        /// <summary>
        /// 点滅間隔。
        /// </summary>
        public int Interval
        {
            set
            {
                // Goes straight to the timer, so a change also applies while blinking; the
                // constructor sets 500 ms, and the Windows Forms timer rejects values below 1.
                _timerMain.Interval = value;
            }
            get
            {
                return _timerMain.Interval;
            }
        }
        /// <summary>
        /// 点滅前の背景色。
        /// </summary>
        public Color BackColorDefault
        {
            // Blink(true) overwrites this with the target's current color, so a value set
            // beforehand is lost; a value set while blinking is what Blink(false) restores.
            set { _backColorDefault = value;}
            get { return _backColorDefault; }
        }
        /// <summary>
        /// 点滅前の文字色。
        /// </summary>
        public Color ForeColorDefault
        {
            set { _foreColorDefault = value; }
            get { return _foreColorDefault; }
        }

        /// <summary>
        /// 点滅しているかどうか。
        /// </summary>
        public bool IsBlink
        {
            get { return _bBlink; }
        }

        /// <summary>
        /// 点滅前の点灯・消灯状態。
        /// </summary>
        private bool _bBlinkOn = true; // 最初に点灯させる。

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="target"></param>
        public BlinkExecute(IBlinkable target)
        {
            this._target = target;

            // Defaultの設定
            this.BlinkOnBackColor = Color.Red;
            this.BlinkOffBackColor = SystemColors.Control;
            this.BlinkOnForeColor = SystemColors.ControlText;
            this.BlinkOffForeColor = SystemColors.ControlText;

            _timerMain = new Timer();
            _timerMain.Interval = 500;
            _timerMain.Tick += new EventHandler(_timerMain_Tick);
            // The timer ends with the control, so it never ticks on a disposed one.
            if (target is Control) ((Control)target).Disposed += (s, e) => _timerMain.Dispose();
        }

        /// <summary>
        /// 点滅・点灯制御の要求。
        /// </summary>
        /// <param name="bBlink"></param>
        public void Blink(bool bBlink)
        {
            // Repeated requests for the same state do nothing, so a second Blink(true) cannot save
            // the flashing color as the color to restore.
            if (this._bBlink != bBlink)
            {
                this._bBlink = bBlink;

                if (bBlink)
                {
                    // 現在のスタイルを保管しておく必要がある。
                    if (_target is IBlinkableButton)
                    {
                        _bUseVisualStyleBackColor = ((IBlinkableButton)_target).UseVisualStyleBackColor;
                    }

                    // Saved before the first BlinkProc, because that call overwrites both colors.
                    this._backColorDefault = this._target.BackColor;
                    this._foreColorDefault = this._target.ForeColor;

                    // Paints the lit state now instead of after the first interval.
                    BlinkProc();
                    _timerMain.Start();
                }
                else
                {
                    // Stopped before restoring, so no later tick paints over the restored colors.
                    _timerMain.Stop();
                    this._target.BackColor = this._backColorDefault;
                    this._target.ForeColor = this._foreColorDefault;

                    if (_target is IBlinkableButton)
                    {
                        ((IBlinkableButton)_target).UseVisualStyleBackColor = _bUseVisualStyleBackColor;
                    }

                    this._bBlinkOn = true; // 最初に点灯させる。
                }
            }
        }

        void _timerMain_Tick(object sender, EventArgs e)
        {
            BlinkProc();
        }

        /// <summary>
        /// 点滅処理実施。
        /// </summary>
        private void BlinkProc()
        {
            // Colors come from the target's own BlinkOn/BlinkOff properties, and the phase flips
            // after each paint: with 500 ms the target is lit for 500 ms, then unlit for 500 ms.
            if (_bBlinkOn)
            {
                this._target.BackColor = this._target.BlinkOnBackColor;
                this._target.ForeColor = this._target.BlinkOnForeColor;
            }
            else
            {
                this._target.BackColor = this._target.BlinkOffBackColor;
                this._target.ForeColor = this._target.BlinkOffForeColor;
            }
            _bBlinkOn = !_bBlinkOn;
        }

    }
}
