/*
 * Static helpers that read the current cursor position, in screen or control-relative coordinates,
 * and test a MouseButtons value for the left or right button.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Devices.Mouses;

namespace ZENRIVAN.General.WinFramework.Devices.Mouses
{
    /// <summary>
    /// マウスユーティリティクラスです。
    /// </summary>
    public static class CgMouseUtil
    {
        #region メソッド

        /// <summary>
        /// マウス座標(スクリーン座標系)を取得します。
        /// </summary>
        /// <returns>マウス座標(スクリーン座標系)</returns>
        public static System.Drawing.Point GetScreenPoint()
        {
            return Control.MousePosition;
        }

        /// <summary>
        /// マウス座標(コントロール座標系)を取得します。
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <returns>マウス座標(コントロール座標系)</returns>
        public static System.Drawing.Point GetClientPoint(Control control)
        {
            // Control.MousePosition is in screen coordinates, and PointToClient shifts it by the
            // control's client origin. With that origin at screen (100, 50) and the cursor at
            // (130, 70), the result is (30, 20).
            return control.PointToClient(Control.MousePosition);
        }

        /// <summary>
        /// 左ボタンか否かを取得します。
        /// </summary>
        /// <param name="mouseButtons">マウスボタン</param>
        /// <returns>左ボタンか否か</returns>
        public static Boolean IsLeftButton(MouseButtons mouseButtons)
        {
            // MouseButtons is a flags value, so a combination such as Left | Right still counts as
            // a left press.
            if (((Int32)mouseButtons & (Int32)MouseButtons.Left) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 右ボタンか否かを取得します。
        /// </summary>
        /// <param name="mouseButtons">マウスボタン</param>
        /// <returns>右ボタンか否か</returns>
        public static Boolean IsRightButton(MouseButtons mouseButtons)
        {
            if (((Int32)mouseButtons & (Int32)MouseButtons.Right) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
