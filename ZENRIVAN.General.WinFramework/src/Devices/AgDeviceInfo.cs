/*
 * Wraps a GDI device context handle. CreateDevice opens one through CreateDC, GetDeviceInfo reads
 * one capability at a time through GetDeviceCaps, and disposal deletes it through DeleteDC. The
 * handle starts at IntPtr.Zero, and IsValidDevice reports whether it is non-zero, so callers are
 * expected to check it before querying. CreateDevice must come before any query, and subclasses
 * reach the deletion through the DisposeCore chain.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Devices
{
    public abstract class AgDeviceInfo : AgDisposable, IgDeviceInfo
    {
        #region Win32
        //-----//
        // DLL //
        //-----//
        private static class Win32
        {
            /// <summary>
            /// Declarations for the three gdi32 entry points used: create, query and delete a
            /// device context.
            /// </summary>
            [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
            public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

            [DllImport("gdi32.dll", EntryPoint = "CreateDC")]
            public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

            [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
            public static extern bool DeleteDC(IntPtr hdc);
        }

        #endregion

        //--------//
        // MEMORY //
        //--------//
        private IntPtr _device;

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//        
        protected AgDeviceInfo()
        {
            InitializeInstance();
        }
        ~AgDeviceInfo()
        {
            Dispose(false);
        }

        #endregion

        #region Methods

        //--------//
        // STATIC //
        //--------//
        protected override void DisposeCore(bool disposing)
        {
            // The device context is deleted in the disposing branch, before the base class does
            // its own cleanup.
            if (disposing == true)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region Propertys

        //-------------//
        // DEVICE-INFO //
        //-------------//
        public bool IsValidDevice
        {
            get
            {
                // A zero handle means CreateDevice was never called, its CreateDC call failed, or
                // the device was already deleted.
                return CgInstanceUtil.IsZero(_device) == false;
            }
        }

        #endregion

        #region Access-Helpers

        //-------------//
        // DEVICE-INFO //
        //-------------//
        public void CreateDevice(string driver, string device)
        {
            // CreateDC returns a zero handle when the driver or device can't be opened, which
            // leaves IsValidDevice false instead of throwing.
            _device = Win32.CreateDC(driver, device, null, IntPtr.Zero);
        }
        public int GetDeviceInfo(EgDeviceInfoType type)
        {
            // The enum value is passed as the raw GetDeviceCaps index, so each EgDeviceInfoType
            // member must equal the matching GDI index.
            int result = Win32.GetDeviceCaps(_device, (int)type);

            return result;
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
            _device = IntPtr.Zero;
        }

        //---------//
        // DESTROY //
        //---------//
        private void TerminateInstance()
        {
            DisposeDevice();
        }

        //--------//
        // DEVICE //
        //--------//
        private void DisposeDevice()
        {
            // The zero check keeps DeleteDC from being called on a handle that was never created.
            if (CgInstanceUtil.IsZero(_device) == false)
            {
                Win32.DeleteDC(_device);
            }

            // Resetting to zero makes repeated disposal harmless and makes IsValidDevice report
            // false afterwards.
            _device = IntPtr.Zero;
        }
        #endregion
    }
}
