/*
 * Static helpers for Forms: centering a child over its owner, reading the window state, and
 * getting the border size of sizable forms.
 */
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Utils
{
    /// <summary>Windows.Forms.Form用共通ツールクラス(static-class)</summary>
    public static class CgFormUtil
    {
        #region METHOD

        /// <summary>
        /// オーナーフォームの中心にフォームを移動します。
        /// </summary>
        /// <param name="ownerForm">オーナーフォーム</param>
        /// <param name="childForm">フォーム</param>
        /// <param name="isTopMost">フォームを最前面にするか否か</param>
        public static void MoveOwnerFormCenter(Form ownerForm, Form childForm, bool isTopMost)
        {
            var owner = ownerForm;
            var child = childForm;
   
            // Integer division centers the child. With owner Left 100 and Width 800 and a child
            // Width of 401, left is 100 + 399/2 = 299. A child wider than its owner gets a left
            // edge to the left of the owner's.
            var left = owner.Left + (owner.Width - child.Width) / 2;
            var top  = owner.Top + (owner.Height - child.Height) / 2;
            child.Left = left;
            child.Top  = top;
            // TopMost is only ever turned on here; passing false leaves the current value as it
            // is.
            if (isTopMost)
            { child.TopMost = true; }
        }

        /// <summary>
        /// ウィンドウ最小化状態フラグ
        /// </summary>
        /// <param name="form">ウィンドウ</param>
        /// <returns>bool</returns>
        public static bool IsMinimized(Form form)
        {
            return form.WindowState == FormWindowState.Minimized;
        }

        /// <summary>
        /// ウィンドウ標準状態フラグ
        /// </summary>
        /// <param name="form">ウィンドウ</param>
        /// <returns>bool</returns>
        public static bool IsNormal(Form form)
        {
            return form.WindowState == FormWindowState.Normal;
        }

        /// <summary>
        /// ウィンドウ最大化状態フラグ
        /// </summary>
        /// <param name="form">ウィンドウ</param>
        /// <returns>bool</returns>
        public static bool IsMaximized(Form form)
        {
            return form.WindowState == FormWindowState.Maximized;
        }


        /// <summary>
        /// 境界線サイズ取得処理
        /// </summary>
        /// <param name="form">Windows.Forms.Form</param>
        /// <returns>境界線サイズ</returns>
        public static Size GetBorderSize(Form form)
        {
            var borderStyle = form.FormBorderStyle;
            // The size starts at 0 by 0, and every border style other than Sizable gets this value
            // back.
            var size = new Size(Point.Empty);
            switch (borderStyle)
            {
                case FormBorderStyle.Sizable:
                    size = SystemInformation.FrameBorderSize;
                    break;

                // Any other border style is passed with its value to
                // CgDebugUtil.WriteUnhandledCase, and the zero size is still returned.
                default:
                {
                    var subject = "CgFormUtil";
                    var predicate = "GetBorderSize()";
                    CgDebugUtil.WriteUnhandledCase(subject, predicate, borderStyle);
                    break;
                }
            }
            return size;
        }
        #endregion
    }
}
