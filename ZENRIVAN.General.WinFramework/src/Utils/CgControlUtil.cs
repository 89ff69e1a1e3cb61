/*
 * Static helpers for WinForms controls: handle and owner-form lookups that tolerate null, plus
 * focus helpers that set or move focus and can select the focused control's text. GetActiveControl
 * follows ActiveControl down through nested container controls. SetNextFocus uses it after moving
 * to the next tab stop, so the text selection lands on the innermost focused control. SelectText
 * handles only TextBox, ComboBox and NumericUpDown and ignores every other control.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.TabTools;


namespace ZENRIVAN.General.WinFramework.Utils
{
    /// <summary>
    /// コントロールユーティリティクラス
    /// </summary>
    public static class CgControlUtil
    {
        #region 配置

        /// <summary>
        /// ハンドルの作成済み判定
        /// </summary>
        /// <param name="control"></param>
        /// <returns>作成済みならtrue、未作成ならfalse</returns>
        /// <remarks>Control.IsHandleCreatedのNULLチェックを兼ねたもの</remarks>
        public static bool IsHandleCreated(Control control)
        {
            // Short-circuiting means IsHandleCreated is read only when IsAlived accepts the
            // control; a null control gives false instead of an exception.
            return (CgInstanceUtil.IsAlived(control) && control.IsHandleCreated);
        }


        /// <summary>
        /// オーナーフォーム取得
        /// </summary>
        /// <param name="target">対象コントロール</param>
        /// <returns>オーナーフォーム</returns>
        /// <remarks>存在しない場合はnull</remarks>
        public static Form GetOwnerForm(this Object target)
        {
            // Works as an extension on any object. Null or a non-Control gives null, and a Control
            // gives the result of FindForm, which is also null when the control is not on a form.
            if(!CgInstanceUtil.IsNull(target))
            {
                // 対象がコントロールの場合
                Control targetControl = target as Control;

                if (CgInstanceUtil.IsAlived(targetControl))
                {
                    // 対象のフォームを返却
                    return targetControl.FindForm();
                }
            }

            return (Form)null;
        }

        #endregion 配置

        #region フォーカス

        /// <summary>
        /// アクティブなコントロールを取得する
        /// </summary>
        /// <param name="containerControl">コンテナコントロール</param>
        /// <returns>指定のフォーカスを得ているコントロールへの参照(無い場合はnullを返却)</returns>
        /// <remarks>GroupBox等の子コンテナを含むスコープ内のコントロール群が対象</remarks>
        public static Control GetActiveControl(IContainerControl containerControl)
        {
            // 直下にフォーカスを得ているコントロールを取得
            Control targetControl = containerControl.ActiveControl;


            // 直下にフォーカスを得ているコントロールが存在する場合
            if (CgInstanceUtil.IsAlived(targetControl))
            {
                // コンテナコントロールにキャスト
                IContainerControl cast = targetControl as IContainerControl;


                // キャスト成功(子がコンテナコントロールだった)場合は再起する
                if (!CgInstanceUtil.IsNull(cast))
                {
                    // Example: for a form whose active control is a UserControl containing a
                    // focused TextBox, the TextBox is returned. If a nested container has no
                    // active control, the recursion returns null rather than the container.
                    targetControl = GetActiveControl(cast);
                }
            }


            return targetControl;
        }


        /// <summary>
        /// フォーカスを設定
        /// </summary>
        /// <param name="control">対象コントロール</param>
        public static void SetFocus(Control control)
        {
            bool isSelect = false;

            SetFocus(control, isSelect);
        }


        /// <summary>
        /// フォーカスを設定
        /// </summary>
        /// <param name="control">対象コントロール</param>
        /// <param name="isSelect">選択フラグ</param>
        public static void SetFocus(Control control, bool isSelect)
        {
            // The bool returned by Focus is not checked, so SelectText still runs even when focus
            // did not move.
            control.Focus();

            if (isSelect)
            {
                SelectText(control);
            }
        }


        /// <summary>
        /// 次のフォーカスを設定
        /// </summary>
        /// <param name="containerControl">フォーム又はコンテナコントロール</param>
        /// <param name="isToggle">循環フラグ</param>
        /// <param name="isSelect">選択フラグ</param>
        public static void SetNextFocus(ContainerControl containerControl, bool isToggle, bool isSelect)
        {
            // 次のコントロールへ【Note】ActiveControlは親コンテナへ影響しないので安心
            containerControl.SelectNextControl(containerControl.ActiveControl, true, true, true, isToggle);


            // 選択が指定された場合
            if (isSelect)
            {
                // アクティブフォーカスを得ているコントロールを取得
                Control targetControl = GetActiveControl(containerControl);


                // 存在する場合
                if (CgInstanceUtil.IsAlived(targetControl))
                {
                    // テキスト選択
                    SelectText(targetControl);
                }
            }
        }


        /// <summary>
        /// テキストを選択する
        /// </summary>
        /// <param name="control">フォーカスを得た対象のコントロール</param>
        public static void SelectText(Control control)
        {
            // TextBox
            if (control is TextBox)
            {
                // NumericUpDown is selected from position 0 with length Int32.MaxValue, which
                // covers all of its text.
                TextBox textBox = control as TextBox;

                textBox.SelectAll();
            }
            // ComboBox
            else if (control is ComboBox)
            {
                ((ComboBox)control).SelectAll();
            }
            // NumericUpDown
            else if (control is NumericUpDown)
            {
                ((NumericUpDown)control).Select(0, Int32.MaxValue);
            }
        }

        #endregion フォーカス
    }
}
