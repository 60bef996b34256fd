/*
 * Contracts for controls that can blink. The on and off colors for back and fore are read-only,
 * while the current colors and Enabled can be set, and buttons also expose their visual-style
 * background flag.
 */
using System.Drawing;

namespace JALLEZA
{
    /// <summary>
    /// BlinkExecute で点滅できるコントロール
    /// </summary>
    public interface IBlinkable
    {
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        Color BlinkOnBackColor { get; }
        Color BlinkOffBackColor { get; }
        Color BlinkOnForeColor { get; }
        Color BlinkOffForeColor { get; }
        bool Enabled { get; set; }
    }

    /// <summary>
    /// 点滅できるボタン（ビジュアルスタイルの背景色を持つ）
    /// </summary>
    public interface IBlinkableButton : IBlinkable
    {
        bool UseVisualStyleBackColor { get; set; }
    }
}
