/*
 * Reports the page geometry of a named printer: dpi, full paper size, and the minimum margins
 * outside the printable area, in device pixels and in millimetres. At construction it opens a
 * device context for the "WINSPOOL" driver with the given printer name, through an owned
 * CgDeviceInfo, and every property queries it again when read. Paper sizes convert to millimetres
 * rounding down, while margins round up, so a margin in millimetres is never smaller than the
 * pixel value it came from. Right and bottom margins are not queried directly; they are what
 * remains of the paper after the left or top offset and the printable extent. All values are 0
 * when the device context couldn't be opened.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Devices;
using ZENRIVAN.General.WinFramework.Devices.Displays;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Devices.Printers
{
    public abstract class AgPrinterInfo : AgDisposable
    {
        //----------//
        // CONSTANT //
        //----------//
        private const string _DRIVER = "WINSPOOL";

        //--------//
        // MEMORY //
        //--------//
        private IgDeviceInfo _deviceInfo;

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//        
        protected AgPrinterInfo(string printerName)
        {
            // A name CreateDC can't open leaves the device invalid, and every property then
            // returns 0 instead of throwing.
            InitializeInstance(printerName);
        }
        ~AgPrinterInfo()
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
        // PAPER-EXPORT //
        //-------------//
        public int PaperWidthByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // Physical width is the whole sheet in device units, including the unprintable
                    // edges, unlike the printable width used for the right margin.
                    EgDeviceInfoType type = EgDeviceInfoType.PhysicalWidth;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int PaperWidthByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // Horizontal dpi converts the width; the height properties use the vertical
                    // dpi, since a printer can have different resolutions on each axis.
                    double dpi = PixelPerInchX;
                    double inch = PaperWidthByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    // Rounded down; for example, 4960 pixels at 600 dpi is 8.2667 inches, about
                    // 209.97 mm, reported as 209.
                    int result = (int)CgNumericUtil.ToRoundDown(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        public int PaperHeightByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.PhysicalHeight;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int PaperHeightByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    double dpi = PixelPerInchY;
                    double inch = PaperHeightByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    int result = (int)CgNumericUtil.ToRoundDown(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        //------------------//
        // MINIMUM-MARGIN-X //
        //------------------//
        public int MinimumLeftMarginByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // Physical offset X is the distance from the left edge of the sheet to the
                    // start of the printable area, which is the smallest left margin possible.
                    EgDeviceInfoType type = EgDeviceInfoType.PhysicalOffsetX;
                
                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int MinimumLeftMarginByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    double dpi = PixelPerInchX;
                    double inch = MinimumLeftMarginByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    // Rounded up so the margin is never understated; for example, 100 pixels at
                    // 600 dpi is about 4.23 mm, reported as 5.
                    int result = (int)CgNumericUtil.ToRoundUp(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        //------------------//
        // MINIMUM-MARGIN-Y //
        //------------------//
        public int MinimumTopMarginByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    EgDeviceInfoType type = EgDeviceInfoType.PhysicalOffsetY;

                    return DeviceInfo.GetDeviceInfo(type);
                }

                return (0);
            }
        }
        public int MinimumTopMarginByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    double dpi = PixelPerInchY;
                    double inch = MinimumTopMarginByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    int result = (int)CgNumericUtil.ToRoundUp(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        //-------------------//
        // MINIMUM-MARGIN-X-X //
        //-------------------//
        public int MinimumRightMarginByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // The right edge of the printable area is its left offset plus its width. For
                    // example, with paper 4960, offset 100 and printable width 4720, the right
                    // margin is 4960 - 4820 = 140 pixels.
                    int printableRight = MinimumLeftMarginByPixel + PrintableWidthByPixel;

                    return PaperWidthByPixel - printableRight;
                }

                return (0);
            }
        }
        public int MinimumRightMarginByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    double dpi = PixelPerInchX;
                    // Uses the derived pixel margin above, so this one read makes several
                    // GetDeviceCaps calls through the nested getters.
                    double inch = MinimumRightMarginByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    int result = (int)CgNumericUtil.ToRoundUp(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        //-------------------//
        // MINIMUM-MARGIN-Y-Y //
        //-------------------//
        public int MinimumBottomMarginByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // The same pattern vertically. For example, with paper height 7016, top offset
                    // 100 and printable height 6800, the bottom margin is 7016 - 6900 = 116
                    // pixels.
                    int printableBottom = MinimumTopMarginByPixel + PrintableHeightByPixel;

                    return PaperHeightByPixel - printableBottom;
                }

                return (0);
            }
        }
        public int MinimumBottomMarginByMilimeter
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    double dpi = PixelPerInchY;
                    double inch = MinimumBottomMarginByPixel / dpi;
                    EgLengthUnit unit = EgLengthUnit.Inch;
                    double milimeter = CgUnitUtil.ToMillimeter(unit, inch);
                    // Rounded up like the other margins, so 116 pixels at 600 dpi, about 4.91 mm,
                    // is reported as 5.
                    int result = (int)CgNumericUtil.ToRoundUp(milimeter, 0);

                    return result;
                }

                return (0);
            }
        }
        //--------------//
        // PRINT-IMPORT //
        //--------------//
        private int PrintableWidthByPixel
        {
            // Horizontal resolution is the printable width in pixels. It is private because it
            // serves only the right-margin calculation.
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
        private int PrintableHeightByPixel
        {
            get
            {
                if (DeviceInfo.IsValidDevice == true)
                {
                    // Vertical resolution is the printable height in pixels, used only for the
                    // bottom margin.
                    EgDeviceInfoType type = EgDeviceInfoType.VertRes;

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
            get
            {
                // Null after disposal, so properties must not be read once the object is disposed.
                return _deviceInfo;
            }
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance(string printerName)
        {
            CreateDeviceInfo(printerName);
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
        private void CreateDeviceInfo(string printerName)
        {
            // A new device info object is created per printer info instance and owned by it until
            // DisposeDeviceInfo.
            _deviceInfo = new CgDeviceInfo();
            _deviceInfo.CreateDevice(_DRIVER, printerName);
        }
        private void DisposeDeviceInfo()
        {
            // Disposing the owned object deletes its device context; clearing the field afterwards
            // stops later disposal from touching it again.
            if (CgInstanceUtil.IsAlived(_deviceInfo) == true)
            {
                _deviceInfo.Dispose();
            }

            _deviceInfo = null;
        }

        #endregion
    }
}
