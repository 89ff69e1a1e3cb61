/*
 * Selects the combo box item whose text matches exactly, and falls back to the first item when
 * there is no match.
 */
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Utils
{
    /// <summary>
    /// コンボボックスのユーティリティクラス
    /// </summary>
    public static class CgComboBoxUtil
    {
        /// <summary>
        /// アイテム選択
        /// </summary>
        /// <param name="comboBox">対象のコンボボックス</param>
        /// <param name="text">選択アイテム文字列</param>
        /// <returns>選択有無(選択されていればtrue、選択されるものがなければfalse)</returns>
        public static bool SelectItem(ComboBox comboBox, string text)
        {
            int index = comboBox.FindStringExact(text);
            bool retValue = (index >= 0);
            // Example with items A and B: text B selects index 1 and returns true, and text C
            // selects index 0 and returns false. With no items the selection becomes -1 and false
            // is returned.
            comboBox.SelectedIndex = (retValue ? index : (comboBox.Items.Count > 0 ? 0 : -1));

            return retValue;
        }
    }
}
