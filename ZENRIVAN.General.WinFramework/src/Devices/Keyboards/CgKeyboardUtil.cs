/*
 * Reports which of Shift, Control and Alt are held down right now by reading the static
 * Control.ModifierKeys on every call. Nothing is cached, so two reads can differ if keys change
 * between them. Each Is... property tests one bit of that value, and ModifierKey combines the
 * three answers into EgModifierKey flags.
 */
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Devices.Keyboards
{
    public static class CgKeyboardUtil
    {
        /// <summary>
        /// <p>修飾キーの状態を取得します。</p>
        /// </summary>
        public static Keys ModifierKeys
        {
            get
            {
                return Control.ModifierKeys;
            }
        }

        /// <summary>
        /// <p>有効な修飾キーでないか否かを取得します。</p>
        /// </summary>
        public static bool IsNoneModifierKey
        {
            get
            {
                // True only when no modifier bit is set at all.
                return (CgKeyboardUtil.ModifierKeys == Keys.None);
            }
        }

        /// <summary>
        /// <p>Shiftキーが押されているか否かを取得します。</p>
        /// <p><tt>true: 押されている。<tt> <tt>false: 押されていない。<tt></p>
        /// </summary>
        public static bool IsShiftModifierKey
        {
            get
            {
                // Masks the Shift bit; a non-zero result means Shift is held, whatever other
                // modifiers are also down.
                return ((CgKeyboardUtil.ModifierKeys & Keys.Shift) > 0);
            }
        }

        /// <summary>
        /// <p>Controlキーが押されているか否かを取得します。</p>
        /// <p><tt>true: 押されている。<tt> <tt>false: 押されていない。<tt></p>
        /// </summary>
        public static bool IsControlModifierKey
        {
            get
            {
                return ((CgKeyboardUtil.ModifierKeys & Keys.Control) > 0);
            }
        }

        /// <summary>
        /// <p>Alt[Menu]キーが押されているか否かを取得します。</p>
        /// <p><tt>true: 押されている。<tt> <tt>false: 押されていない。<tt></p>
        /// </summary>
        public static bool IsAltModifierKey
        {
            get
            {
                return ((CgKeyboardUtil.ModifierKeys & Keys.Alt) > 0);
            }
        }

        /// <summary>
        /// <p>キーボードの修飾キー状態を取得します。</p>
        /// </summary>
        public static EgModifierKey ModifierKey
        {
            get
            {
                EgModifierKey modifierKey = EgModifierKey.None;
                // Each held key adds its flag. For example, Control and Shift held together give
                // Shift | Control, and with none held the result stays None.
                if (CgKeyboardUtil.IsShiftModifierKey) { modifierKey |= EgModifierKey.Shift; }
                if (CgKeyboardUtil.IsControlModifierKey) { modifierKey |= EgModifierKey.Control; }
                if (CgKeyboardUtil.IsAltModifierKey) { modifierKey |= EgModifierKey.Alt; }

                return modifierKey;
            }
        }
    }
}
