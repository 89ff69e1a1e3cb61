/*
 * Wraps the comctl32 image-list drag functions and decodes drag-and-drop effect flags and
 * key-state bits. The drag image calls are meant to run in this order: BeginImageDrag,
 * EnterDragImage over a control, MoveDragImage as the pointer moves, LeaveDragImage, and finally
 * EndImageDrag. The key-state helpers test the int keyState that WinForms drag events carry
 * against the MK_ masks in the nested Win32 class.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Devices.Mouses
{
    public static class CgDragUtil
    {
        public static bool BeginImageDrag(ImageList imageList, int index, Point point)
        { return BeginImageDrag(imageList, index, point.X, point.Y); }

        /// <summary>
        /// Reading ImageList.Handle creates the native image list if it does not exist yet. x and y
        /// give the hotspot offset from the image's upper-left corner, and the native BOOL comes
        /// back as the result.
        /// </summary>
        public static bool BeginImageDrag(ImageList imageList, int index, int x, int y)
        {
            var himlTrack = imageList.Handle;
            return Win32.ImageList_BeginDrag(himlTrack, index, x, y);
        }

        public static void EndImageDrag()
        { Win32.ImageList_EndDrag(); }

        public static bool MoveDragImage(Point point)
        { return MoveDragImage(point.X, point.Y); }

        public static bool MoveDragImage(int x, int y)
        { return Win32.ImageList_DragMove(x, y); }


        public static bool EnterDragImage(Control control, Point point)
        { return EnterDragImage(control, point.X, point.Y); }

        public static bool EnterDragImage(Control control, int x, int y)
        {
            // Reading Control.Handle forces the window handle to be created. ImageList_DragEnter
            // then locks updates to that window and shows the drag image at x, y relative to the
            // window's upper-left corner.
            var hwndLock = control.Handle;
            return Win32.ImageList_DragEnter(hwndLock, x, y);
        }

        public static bool LeaveDragImage(Control control)
        {
            var hwndLock = control.Handle;
            return Win32.ImageList_DragLeave(hwndLock);
        }


        public static bool IsNoneEffect(DragDropEffects effects)
        { return effects == DragDropEffects.None; }

        public static bool IsCopyEffect(DragDropEffects effects)
        {
            // Copy, Link and Move are small positive flags, so a masked result above zero means
            // the flag is set. For example, Copy|Move tests true here and false in IsLinkEffect.
            if (((int)effects & (int)DragDropEffects.Copy) > 0)
            { return true; }
            return false;
        }

        public static bool IsLinkEffect(DragDropEffects effects)
        {
            if (((int)effects & (int)DragDropEffects.Link) > 0)
            { return true; }
            return false;
        }

        public static bool IsMoveEffect(DragDropEffects effects)
        {
            if (((int)effects & (int)DragDropEffects.Move) > 0)
            { return true; }
            return false;
        }

        public static bool IsScrollEffect(DragDropEffects effects)
        {
            // Scroll is the sign bit (int.MinValue), so the masked value is negative when the flag
            // is set. That is why this test uses != 0; a > 0 test would never succeed.
            if (((int)effects & (int)DragDropEffects.Scroll) != 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// This is an exact equality test. All is Copy|Move|Scroll, so adding Link or dropping any
        /// of the three flags makes the result false.
        /// </summary>
        public static bool IsAllEffect(DragDropEffects effects)
        { return effects == DragDropEffects.All; }


        public static bool IsLeftButtonState(int keyState)
        {
            if ((keyState & Win32.MK_LBUTTON) > 0)
            { return true; }
            return false;
        }

        public static bool IsRightButtonState(int keyState)
        {
            if ((keyState & Win32.MK_RBUTTON) > 0)
            { return true; }
            return false;
        }

        public static bool IsMiddleButtonState(int keyState)
        {
            if ((keyState & Win32.MK_MBUTTON) > 0)
            { return true; }
            return false;
        }

        public static bool IsShiftKeyState(int keyState)
        {
            if ((keyState & Win32.MK_SHIFT) > 0)
            { return true; }
            return false;
        }

        public static bool IsControlKeyState(int keyState)
        {
            if ((keyState & Win32.MK_CONTROL) > 0)
            { return true; }
            return false;
        }

        public static bool IsAltKeyState(int keyState)
        {
            if ((keyState & Win32.MK_ALT) > 0)
            { return true; }
            return false;
        }

        public static bool IsNoneKeyState(int keyState)
        {
            // Only Shift, Control and Alt count here and mouse buttons are ignored, so keyState
            // 0x0001 (left button alone) returns true.
            if (IsShiftKeyState(keyState) == false)
            if (IsControlKeyState(keyState) == false)
            if (IsAltKeyState(keyState) == false)
            { return true; }
            return false;
        }


        public static EgDragKeyState GetDragKeyState(int keyState)
        {
            // Flags are added with |=. For example, keyState 0x000C sets Shift and Control and
            // leaves out Alt; mouse-button bits are never carried over.
            var keyState2 = EgDragKeyState.None;
            if (IsShiftKeyState(keyState))
            { keyState2 |= EgDragKeyState.Shift; }
            if (IsControlKeyState(keyState))
            { keyState2 |= EgDragKeyState.Control; }
            if (IsAltKeyState(keyState))
            { keyState2 |= EgDragKeyState.Alt; }

            return keyState2;
        }


        private static class Win32
        {
            /// <summary>
            /// Const masks are inlined where they are used, so the key-state helpers do not trigger
            /// the static constructor; only calls to the extern methods do.
            /// </summary>
            public const int MK_LBUTTON = 0x0001;
            public const int MK_RBUTTON = 0x0002;
            public const int MK_SHIFT   = 0x0004;
            public const int MK_CONTROL = 0x0008;
            public const int MK_MBUTTON = 0x0010;
            public const int MK_ALT     = 0x0020;

            static Win32()
            {
                // This runs once, before the first call to any extern member here, so the common
                // controls are initialized before the drag functions are used.
                InitCommonControls();
            }

            [DllImport("comctl32.dll")]
            public extern static bool InitCommonControls();

            /// <summary><code>
            /// // COMP からインポート！
            /// BOOL ImageList_BeginDrag(comctl32.dll) // 引数は略
            /// </code></summary>
            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public extern static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

            /// <summary><code>
            /// // COMP からインポート！
            /// void ImageList_EndDrag(comctl32.dll) // 引数は略
            /// </code></summary>
            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public extern static  void ImageList_EndDrag();

            /// <summary><code>
            /// // COMP からインポート！
            /// BOOL ImageList_DragMove(comctl32.dll) // 引数は略
            /// </code></summary>
            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public extern static bool ImageList_DragMove(int x, int y);


            /// <summary><code>
            /// // COMP からインポート！
            /// BOOL ImageList_DragEnter(comctl32.dll) // 引数は略
            /// </code></summary>
            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public extern static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

            /// <summary><code>
            /// // COMP からインポート！
            /// BOOL ImageList_DragLeave(comctl32.dll) // 引数は略
            /// </code></summary>
            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public extern static bool ImageList_DragLeave(IntPtr hwndLock);
        }
    }
}
