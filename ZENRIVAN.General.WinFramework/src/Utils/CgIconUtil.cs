/*
 * Extracts icons from files through shell32, comctl32 and user32 calls and returns them as managed
 * Icon objects or an ImageList. The extraction methods get a native icon handle, clone it into an
 * Icon and destroy the native handle in a finally block. On failure they dispose anything partly
 * built and return null, or 0 for the count, instead of throwing. GetIcons is built from
 * GetIconCount and GetIcon. The SHGetFileInfo-based methods differ in whether they ask for the
 * file's icon itself or for its index in the system image list.
 */
namespace ZENRIVAN.General.WinFramework.Utils {
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ZENRIVAN.General.ComFramework.Utils;

    // ========================================
    // UANode: Utils::CgIconUtil

    public static class CgIconUtil {

        // ====================
        // Command/Method - Icon

        public static int GetIconCount(string path) {
            IntPtr instanceHandle = IntPtr.Zero;
            IntPtr handle         = IntPtr.Zero;
            int    count          = 0;

            try {
                instanceHandle = GetInstanceHandle();
                // With an index of -1, ExtractIcon returns the number of icons in the file instead
                // of an icon handle, so the pointer value is the count; a file holding three icons
                // gives 3.
                handle = Win32.ExtractIcon(instanceHandle, path, -1);
                if (handle != IntPtr.Zero) {
                    count = handle.ToInt32();
                }
            }
            catch (Exception) {
                // Any failure, including one from GetInstanceHandle, reports 0 icons.
                count = 0;
            }
            finally {
                DisposeIconHandle(ref handle);
                DisposeInstanceHandle(ref instanceHandle);
            }
            return (count);
        }
        public static Icon GetIcon(string path, int index) {
            IntPtr instanceHandle = IntPtr.Zero;
            IntPtr handle         = IntPtr.Zero;
            // A one-element array lets the shared DisposeIcons helper release and clear the result
            // on failure.
            Icon[] icons = { null };

            try {
                instanceHandle = GetInstanceHandle();
                handle = Win32.ExtractIcon(instanceHandle, path, index);
                if (handle != IntPtr.Zero) {
                    // Icon.FromHandle does not own the native handle, so the clone is what gets
                    // returned, and the handle is destroyed in the finally block.
                    icons[0] = (Icon)(Icon.FromHandle(handle).Clone());
                }
            }
            catch (Exception) {
                DisposeIcons(ref icons);
                return (null);
            }
            finally {
                DisposeIconHandle(ref handle);
                DisposeInstanceHandle(ref instanceHandle);
            }
            // An index with no icon leaves icons[0] null, so null is returned.
            return (icons[0]);
        }
        public static Icon[] GetIcons(string path) {
            Icon[] icons = null;

            try {
                int count = GetIconCount(path);
                // A count of 0 returns null, not an empty array.
                if (count > 0) {
                    // Handle - Loop
                    icons = new Icon[count];

                    for (int i = 0; i < count; i++) {
                        // Each index is extracted separately, so a count of 3 calls GetIcon with
                        // 0, 1 and 2; an entry stays null where GetIcon returned null.
                        icons[i] = GetIcon(path, i);
                    }
                }
            }
            catch (Exception) {
                // Icons created before the failure are disposed, and the caller gets null.
                DisposeIcons(ref icons);
                icons = null;
            }
            return (icons);
        }

        // ====================
        // Command/Method - Associated Icon

        public static void NotifyAssociatedIcon() {
            // Tells the shell that file associations changed, so it can refresh the icons it
            // caches; this event takes no items, so both item pointers are zero.
            Win32.SHChangeNotify(Win32.__SHCNE_ASSOCCHANGED, Win32.__SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
            return;
        }
        public static Icon GetAssociatedIcon(string path) {
            Icon[] icons = { null };

            try {
                // Any exception from ExtractAssociatedIcon, for instance for a path that does not
                // exist, makes this method return null.
                icons[0] = Icon.ExtractAssociatedIcon(path);
            }
            catch (Exception) {
                DisposeIcons(ref icons);
                return (null);
            }
            return (icons[0]);
        }
        public static Icon GetAssociatedIcon(string path, EgIconSize iconSize) {
            Win32.SHFILEINFO fileInfo = new Win32.SHFILEINFO();
            Icon[] icons = { null };

            try {
                // SHGFI_LARGEICON is 0, so Large sets only the SHGFI_ICON bit (0x100), while every
                // other size also sets SHGFI_SMALLICON (0x101).
                Win32.SHGetFileInfoFlags flags = (Win32.SHGetFileInfoFlags)(Win32.SHGetFileInfoFlags.SHGFI_ICON | ((iconSize == EgIconSize.Large) ? Win32.SHGetFileInfoFlags.SHGFI_LARGEICON : Win32.SHGetFileInfoFlags.SHGFI_SMALLICON));
                // With SHGFI_ICON, SHGetFileInfo writes a new icon handle into fileInfo.hIcon, and
                // the caller must destroy it; a zero return means the call failed.
                IntPtr imageListHandle = Win32.SHGetFileInfo(path, 0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), (uint)flags);
                if (imageListHandle != IntPtr.Zero) {
                    icons[0] = (Icon)(Icon.FromHandle(fileInfo.hIcon).Clone());
                }
            }
            catch (Exception) {
                DisposeIcons(ref icons);
                return (null);
            }
            finally {
                // Runs on every path; a zero hIcon is skipped by DisposeIconHandle.
                DisposeIconHandle(ref fileInfo.hIcon);
            }
            return (icons[0]);
        }

        // ====================
        // Command/Method - System Icon

        public static ImageList GetSystemImageList(string path, EgIconSize iconSize) {
            ImageList  imageList   = null;
            IntPtr     iconHandle  = IntPtr.Zero;
            Icon[]     icons       = { null };
            Win32.SHFILEINFO fileInfo = new Win32.SHFILEINFO();

            try {
                // SHGFI_SYSICONINDEX makes SHGetFileInfo return the system image list handle and
                // put this file's index in that list into fileInfo.iIcon.
                Win32.SHGetFileInfoFlags flags = (Win32.SHGetFileInfoFlags)(Win32.SHGetFileInfoFlags.SHGFI_SYSICONINDEX | ((iconSize == EgIconSize.Large) ? Win32.SHGetFileInfoFlags.SHGFI_LARGEICON : Win32.SHGetFileInfoFlags.SHGFI_SMALLICON));
                IntPtr imageListHandle = Win32.SHGetFileInfo(path, 0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), (uint)flags);
                if (imageListHandle != IntPtr.Zero) {
                    // Handle
                    imageList = new ImageList();

                    // Handle - Loop
                    for (int imageCount = fileInfo.iIcon.ToInt32(), i = 0; i <= imageCount; i++) {
                        iconHandle = Win32.ImageList_GetIcon(imageListHandle, i, 0);
                        if (iconHandle != IntPtr.Zero) {
                            icons[0] = (Icon)(Icon.FromHandle(iconHandle).Clone());
                            imageList.Images.Add(icons[0]);
                            // Each native handle is destroyed right after its clone is added, so
                            // only one is held at a time.
                            DisposeIconHandle(ref iconHandle);
                        }
                    }
                }
            }
            catch (Exception) {
                // A partly filled image list is disposed, and null is returned.
                DisposeImageList(ref imageList);
                return (null);
            }
            finally {
                // Only icon handles taken from the system image list are destroyed; the list
                // handle itself is never released here.
                DisposeIcons(ref icons);
                DisposeIconHandle(ref iconHandle);
            }
            return (imageList);
        }
        public static Icon GetSystemIcon(string path, EgIconSize iconSize) {
            IntPtr  iconHandle = IntPtr.Zero;
            Icon[]  icons      = { null };
            Win32.SHFILEINFO fileInfo = new Win32.SHFILEINFO();

            try {
                Win32.SHGetFileInfoFlags flags = (Win32.SHGetFileInfoFlags)(Win32.SHGetFileInfoFlags.SHGFI_SYSICONINDEX | ((iconSize == EgIconSize.Large) ? Win32.SHGetFileInfoFlags.SHGFI_LARGEICON : Win32.SHGetFileInfoFlags.SHGFI_SMALLICON));
                IntPtr imageListHandle = Win32.SHGetFileInfo(path, 0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), (uint)flags);
                if (imageListHandle != IntPtr.Zero) {
                    // Unlike GetSystemImageList, this takes only the image at the file's own
                    // index.
                    int imageIndex = fileInfo.iIcon.ToInt32();
                    iconHandle = Win32.ImageList_GetIcon(imageListHandle, imageIndex, 0);
                    if (iconHandle != IntPtr.Zero) {
                        icons[0] = (Icon)(Icon.FromHandle(iconHandle).Clone());
                    }
                }
            }
            catch (Exception) {
                DisposeIcons(ref icons);
                return (null);
            }
            finally {
                DisposeIconHandle(ref iconHandle);
            }
            return (icons[0]);
        }

        // ====================
        // Subroutine - Instance Handle

        private static IntPtr GetInstanceHandle() {
            IntPtr instanceHandle = IntPtr.Zero;

            try {
                // The instance handle of the executing assembly's first module becomes the hInst
                // argument of ExtractIcon.
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                Module executingModule = executingAssembly.GetModules()[0];
                instanceHandle = Marshal.GetHINSTANCE(executingModule);
            }
            catch (Exception) {
                DisposeInstanceHandle(ref instanceHandle);
                // The variable is cleared and the exception rethrown; the public callers catch it
                // and report failure.
                throw;
            }
            return (instanceHandle);
        }
        /// <summary>
        /// Only zeroes the variable; nothing is released for an instance handle.
        /// </summary>
        private static void DisposeInstanceHandle(ref IntPtr instanceHandle) {
            if (instanceHandle != IntPtr.Zero) {
                // NOP
                instanceHandle = IntPtr.Zero;
            }
            return;
        }

        // ====================
        // Subroutine - Icon Handle

        private static void DisposeIconHandle(ref IntPtr iconHandle) {
            // Destroys a non-zero handle and always zeroes the variable, so a second call on the
            // same variable destroys nothing.
            if (iconHandle != IntPtr.Zero) {
                // Handling
                Win32.DestroyIcon(iconHandle);
            }
            iconHandle = IntPtr.Zero;
            return;
        }

        // ====================
        // Subroutine - Icon

        private static void DisposeIcons(ref Icon[] icons) {
            // A null array is ignored; otherwise every live icon is disposed, and both the entries
            // and the caller's array reference are cleared through ref.
            if (CgInstanceUtil.IsNull(icons) == false) {
                for (int i = 0; i < icons.Length; i++) {
                    if (CgInstanceUtil.IsAlived(icons[i])) {
                        icons[i].Dispose();
                    }
                    icons[i] = null;
                }
                icons = null;
            }
            return;
        }

        // ====================
        // Subroutine - ImageList

        private static void DisposeImageList(ref ImageList imageList) {
            // Disposes a live list and always sets the caller's variable to null.
            if (CgInstanceUtil.IsAlived(imageList)) {
                imageList.Dispose();
            }
            imageList = null;
            return;
        }

        // ====================
        // Reference - User32

        private static class Win32 {
            // ##############################
            // ##### [Native Method/Structure] #####
            // ##############################

            // ====================
            // Native Method

            [DllImport("User32.dll")]
            public static extern int DestroyIcon(IntPtr hIcon);
            /// <summary>
            /// The file name is marshalled as an ANSI string; a returned icon handle must be
            /// released with DestroyIcon.
            /// </summary>
            [DllImport("shell32.dll")]
            public static extern IntPtr ExtractIcon(IntPtr hInst, [MarshalAs(UnmanagedType.LPStr)]string lpszFileName, Int32 nIconIndex);
            [DllImport("shell32.dll")]
            public static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, [MarshalAs(UnmanagedType.LPStr)]string lpIconPath, ref int lpiIcon);
            [DllImport("shell32.dll")]
            public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
            [DllImport("shell32.dll")]
            public static extern void SHChangeNotify(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);
            /// <summary>
            /// A diFlags of 0 asks for the image drawn normally; the returned icon handle belongs
            /// to the caller.
            /// </summary>
            [DllImport("comctl32.dll")]
            public static extern IntPtr ImageList_GetIcon(IntPtr himl, int index, uint diFlags);
            [DllImport("comctl32.dll")]
            public static extern int ImageList_GetImageCount(IntPtr himl);

            // ====================
            // Native Structure

            public struct SHFILEINFO {
                /// <summary>
                /// Field order and sizes follow the native SHFILEINFO, since the struct is passed
                /// by ref to SHGetFileInfo.
                /// </summary>
                public IntPtr hIcon;
                /// <summary>
                /// Declared as IntPtr; callers read it with ToInt32 to get the image index.
                /// </summary>
                public IntPtr iIcon;
                public uint dwAttributes;
                /// <summary>
                /// An inline buffer of 260 characters here and of 80 for the type name below, as in
                /// the native layout.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string szDisplayName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
                public string szTypeName;
            }

            [Flags]
            public enum SHGetFileInfoFlags : uint {
                SHGFI_ICON = 0x000000100,
                /// <summary>
                /// Zero, so it sets no bit and large icons are the default.
                /// </summary>
                SHGFI_LARGEICON = 0x000000000,
                SHGFI_SMALLICON = 0x000000001,
                SHGFI_SYSICONINDEX = 0x000004000,
            }

            // ====================
            // Constant

            public const int __SHCNE_ASSOCCHANGED = 0x08000000;
            /// <summary>
            /// Zero, so SHChangeNotify reads both item arguments as item ID lists; here both are
            /// zero pointers.
            /// </summary>
            public const uint __SHCNF_IDLIST = 0x00000000;
        }
    }
}
