/*
 * Shows a printer driver's properties dialog for a printer given by name, parented to a form.
 * ShowProperties opens the printer through the winspool OpenPrinter call with use-only access,
 * shows the dialog through PrinterProperties only when the open succeeds, and calls ClosePrinter
 * in a finally block whatever happened. Every failure is silent: a false return from OpenPrinter
 * skips the dialog, and any exception, including one from a null owner form, is caught and
 * ignored. The nested Win32 class holds the P/Invoke declarations, access constants and the
 * defaults structure they need.
 */
using System;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Devices.Printers
{
    /// <summary>
    /// プリンタユーティリティ
    /// </summary>
    public static class CgPrinterUtil
    {
        //====================================================================================================
        // メソッド
        //====================================================================================================

        /// <summary>
        /// プリンタプロパティを表示します
        /// </summary>
        /// <param name="owner">親フォーム</param>
        /// <param name="printerName">プリンタ名</param>
        public static void ShowProperties(Form owner, string printerName)
        {
            // Starts at IntPtr.Zero so the finally block always has a defined handle to pass to
            // ClosePrinter, including when OpenPrinter fails or an exception occurs before it sets
            // the handle.
            IntPtr printerHandle = IntPtr.Zero;

            try {
                Win32.PRINTER_DEFAULTS printerDefaults = new Win32.PRINTER_DEFAULTS();
                // Both pointers are passed as null, so no data type or device mode is supplied
                // with the open request.
                printerDefaults.pDatatype = IntPtr.Zero;
                printerDefaults.pDevMode = IntPtr.Zero;
                // Requests use access only (value 8), not the administrator right or the combined
                // all-access mask.
                printerDefaults.DesiredAccess = Win32.PRINTER_ACCESS_USE;

                //プリンタを開く
                if (Win32.OpenPrinter(printerName, out printerHandle, ref printerDefaults)) {
                    //プリンタプロパティを表示する
                    Win32.PrinterProperties(owner.Handle, printerHandle);
                }
            }
            catch (Exception) {
                //情報ダイアログは表示しないでスルーします
            }
            finally {
                //プリンタを閉じる
                Win32.ClosePrinter(printerHandle);
            }
        }


        //====================================================================================================
        // クラス
        //====================================================================================================

        /// <summary>
        /// Win32 APIクラス
        /// </summary>
        private static class Win32
        {
            //====================================================================================================
            // 定数
            //====================================================================================================

            public const int STANDARD_RIGHTS_REQUIRED = 983040;     //(&HF0000)

            public const int PRINTER_ACCESS_ADMINISTRATOR = 4;      //(&H4)

            public const int PRINTER_ACCESS_USE = 8;                //(&H8)

            /// <summary>
            /// Holds the OR of the three values above written as a literal: 0xF0000 (983040) | 0x4
            /// | 0x8 = 983052; changing one of them does not update it.
            /// </summary>
            public const int PRINTER_ALL_ACCESS = 983052;               //(STANDARD_RIGHTS_REQUIRED OR PRINTER_ACCESS_ADMINISTRATOR OR PRINTER_ACCESS_USE)


            //====================================================================================================
            // Win32 API
            //====================================================================================================

            /// <summary>
            /// プリンタを開く
            /// </summary>
            /// <param name="pPrinterName">プリンタ名</param>
            /// <param name="hPrinter">プリンタハンドル</param>
            /// <param name="pDefault">プリンタデフォルト情報</param>
            /// <returns>True - OK / False - NG</returns>
            [System.Runtime.InteropServices.DllImportAttribute("winspool.drv"
                                                             , EntryPoint = "OpenPrinter"
                                                             , CharSet = System.Runtime.InteropServices.CharSet.Auto
                                                             , SetLastError = true)]
            public static extern bool OpenPrinter(
                    string pPrinterName, 
                    out System.IntPtr hPrinter, 
                    ref PRINTER_DEFAULTS pDefault);

            /// <summary>
            /// プリンタを閉じる
            /// </summary>
            /// <param name="hPrinter">プリンタハンドル</param>
            /// <returns>True - OK / False - NG</returns>
            [System.Runtime.InteropServices.DllImportAttribute("winspool.drv"
                                                             , EntryPoint = "ClosePrinter"
                                                             , CharSet = System.Runtime.InteropServices.CharSet.Auto
                                                             , SetLastError = true)]
            public static extern bool ClosePrinter(IntPtr hPrinter);

            /// <summary>
            /// プリンタプロパティを表示する
            /// </summary>
            /// <param name="hwnd">親ウィンドウハンドル</param>
            /// <param name="hPrinter">プリンタハンドル</param>
            /// <returns>True - OK / False - NG</returns>
            [System.Runtime.InteropServices.DllImport("winspool.drv"
                                                    , EntryPoint = "PrinterProperties"
                                                    , CharSet = System.Runtime.InteropServices.CharSet.Auto
                                                    , SetLastError = true)]
            public static extern bool PrinterProperties(IntPtr hwnd, IntPtr hPrinter);


            //====================================================================================================
            // 構造体・クラス
            //====================================================================================================

            /// <summary>
            /// プリンタデフォルト構造体
            /// </summary>
            public struct PRINTER_DEFAULTS
            {
                /// <summary>
                /// Field order must match the native defaults structure, since a C# struct is laid
                /// out sequentially by default and marshalled field by field: data type pointer
                /// first, then device mode pointer, then access mask.
                /// </summary>
                public System.IntPtr pDatatype;

                public System.IntPtr pDevMode;

                /// <summary>
                /// Access mask requested when the printer is opened; ShowProperties sets it to
                /// PRINTER_ACCESS_USE.
                /// </summary>
                public System.Int32 DesiredAccess;
            }
        }
    }
}
