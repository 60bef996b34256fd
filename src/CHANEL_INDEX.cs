/*
 * Gives the zero-based index of each channel as named constants, from PV at 0 to TS8 at 11, with
 * no gaps.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.Media;

namespace JALLEZA
{
    /// <summary>
    /// チャネルのインデックスを定義したクラス
    /// </summary>
    public static class CHANEL_INDEX
    {
        // ハンドブックで定義されたアドレスによる
        public const int PV = 0;
        public const int SV = 1;
        public const int MV = 2;
        public const int MV2 = 3;
        public const int TS1 = 4;
        public const int TS2 = 5;
        public const int TS3 = 6;
        public const int TS4 = 7;
        public const int TS5 = 8;
        public const int TS6 = 9;
        public const int TS7 = 10;
        /// <summary>
        /// TS8 is the highest index, so an array indexed by these constants needs twelve entries.
        /// </summary>
        public const int TS8 = 11;
    }
}
