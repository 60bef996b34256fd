/*
 * Shared helpers for the forms. They build the fixed-width keys that index the TaskMgr value
 * dictionaries, fill a unit selector from the responding units, snapshot a control's layout and
 * font, and read the assembly version. FillUnitList keeps a parallel list of unit numbers, so a
 * selector index can be turned back into a unit number.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace JALLEZA
{
    /// <summary>
    /// 共通処理
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 機器番号と項目番号からデータのキーを作る
        /// </summary>
        public static string GetDicKey(int nEqNo, int nCom)
        {
            // Zero-padded so every key has the same width: unit 3 and item 15 give "03_015".
            return string.Format("{0:D2}_{1:D3}", nEqNo, nCom);
        }

        /// <summary>
        /// 応答している機器を一覧に入れ、設定画面の機器を選択する（一覧の並びの機器番号を lstUnits に入れる）
        /// </summary>
        public static void FillUnitList(TaskMgr task, ComboBox cmb, List<int> lstUnits)
        {
            lstUnits.Clear();
            cmb.Items.Clear();
            foreach (short nEq in task.RunItemArr)
            {
                lstUnits.Add(nEq);
                // EqNames is indexed from 0 while unit numbers start at 1, hence nEq - 1.
                cmb.Items.Add(task.EqNames[nEq - 1]);
            }
            int idx = lstUnits.IndexOf(task.OCK.SubSelectEqNo);
            // If the settings screen's unit is not responding, the first entry is selected
            // instead; with an empty list idx stays -1 and nothing is selected.
            if (idx < 0 && lstUnits.Count > 0) idx = 0;
            cmb.SelectedIndex = idx;
        }

        /// <summary>
        /// コントロールの初期位置・フォントを保存する
        /// </summary>
        public static ControlPositionType CreateControlPos(Control ctrl)
        {
            ControlPositionType pos = new ControlPositionType();
            pos.Name = ctrl.Name;
            pos.Left = ctrl.Left;
            pos.Top = ctrl.Top;
            pos.Width = ctrl.Width;
            pos.Height = ctrl.Height;
            // Both the Font object and its separate name, size and style are kept.
            pos.Font = ctrl.Font;
            pos.FontName = ctrl.Font.Name;
            pos.FontSize = ctrl.Font.Size;
            pos.FontStyle = ctrl.Font.Style;
            pos.Text = ctrl.Text;
            return pos;
        }

        /// <summary>
        /// 保存したリストからコントロールの位置を探す（見つからなければ -1）
        /// </summary>
        public static int SearchCtrlIndex(Control ctrl, List<ControlPositionType> list)
        {
            // Matching is by control Name only, so the first entry with that name is returned.
            return list.FindIndex(p => p.Name == ctrl.Name);
        }

        /// <summary>
        /// アセンブリのバージョン
        /// </summary>
        public static string GetAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
