/*
 * Reports screen metrics: logical dpi, width and height in pixels and millimetres, and refresh
 * rate. It opens a device context for the "DISPLAY" driver at construction, through a CgDeviceInfo
 * it owns, and queries it fresh on every property read. If that device context couldn't be
 * created, every property returns 0. Millimetre sizes are derived from the pixel size and the dpi,
 * then rounded down. Disposing releases the owned CgDeviceInfo, so the object must not be read
 * after Dispose.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Devices;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Devices.Displays
{
    public abstract class AgDisplayInfo : AgDisposable, IgDisplayInfo
    {
        //----------//
        // CONSTANT //
        //----------//
        private const string _DRIVER = "DISPLAY";

        //--------//
        // MEMORY //
        //--------//
        private IgDeviceInfo _deviceInfo;

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//        
        protected AgDisplayInfo()
        {
            // The device context is opened here, so it exists for the whole life of the object, or
            // is invalid from the start.
            InitializeInstance();
        }
        ~AgDisplayInfo()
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
            if (disposing == true)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region Propertys

        //-------------------//
        // RESOLUTION-EXPORT //
        //-------------------//
        public int PixelPerInchX // (dpi)
        {
            get
            {
                // Each capability getter guards on IsValidDevice, so a failed CreateDC gives 0
                // rather than a GDI call on a zero handle.
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.LogPixelsX;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int PixelPerInchY // (dpi)
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.LogpixelsY;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        //-------------//
        // WIDTH-EXPORT //
        //-------------//
        public int WidthByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.HorzRes;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int WidthByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // dpi is held as a double so the division below is floating-point; for
                    // example, 1366 pixels at 96 dpi is 14.229 inches, not 14.
                    double dpi = PixelPerInchX;
                    double inch = WidthByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    // Converts the inch figure to millimetres; for example, 1920 pixels at 96 dpi
                    // is 20 inches, about 508 mm.
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    // Rounds down to a whole millimetre, so a width of 508.9 mm is reported as
                    // 508.
                    int result = (int)CgNumericUtil.ToRoundDown(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        public int HeightByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.VertRes;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int HeightByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // Uses the vertical dpi, which can differ from the horizontal one, so height
                    // and width are converted separately.
                    double dpi = PixelPerInchY;
                    double inch = HeightByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    int result = (int)CgNumericUtil.ToRoundDown(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        //-------------------//
        // FREQUENCY-EXPORT //
        //-------------------//
        public int RefreshRate
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.VRefresh;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }

        //--------//
        // MEMORY //
        //--------//
        private IgDeviceInfo DeviceInfo
        {
            // Null after disposal, so any property read then fails on the IsValidDevice access.
            get
            {
                return _deviceInfo;
            }
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
            CreateDeviceInfo();
        }

        //---------//
        // DESTROY //
        //---------//
        private void TerminateInstance()
        {
            DisposeDeviceInfo();
        }

        //-------------//
        // DEVICE-INFO //
        //-------------//
        private void CreateDeviceInfo()
        {
            // Each display info object owns its own device info object and releases it in
            // DisposeDeviceInfo.
            _deviceInfo = new CgDeviceInfo();
            _deviceInfo.CreateDevice(_DRIVER, null);
        }
        private void DisposeDeviceInfo()
        {
            // The liveness check avoids disposing an object that is missing or already gone. The
            // field is cleared either way.
            if (CgInstanceUtil.IsAlived(_deviceInfo) == true)
            {
                _deviceInfo.Dispose();
            }

            _deviceInfo = null;
        }

        #endregion
    }
}
