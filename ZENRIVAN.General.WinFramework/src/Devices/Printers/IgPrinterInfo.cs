/*
 * Describes a printer's resolution, paper size and minimum margins, with each size given twice:
 * once in pixels and once in millimetres. Every member is a read-only int, so values are whole
 * pixels or whole millimetres. Implementations are disposable through IgDisposable.
 */
#region Using Directives

using System.Drawing.Printing;
using System.Drawing.Imaging;

using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.Devices.Printers {
    #region Interface IgPrinterInfo
    /// <summary>
    /// This interface is used to represent a printer.
    /// </summary>
    public interface IgPrinterInfo : IgDisposable {
        #region Public Functions
        /// <summary>
        /// Resolution has separate X and Y members, so the horizontal and vertical values may
        /// differ.
        /// </summary>
        int PixelPerInchX { get; }
        int PixelPerInchY { get; }
        int PaperWidthByPixel { get; }
        int PaperWidthByMilimeter { get; }
        int PaperHeightByPixel { get; }
        int PaperHeightByMilimeter { get; }
        /// <summary>
        /// Each of the four paper edges has its own minimum margin, in both pixel and millimetre
        /// form.
        /// </summary>
        int MinimumLeftMarginByPixel { get; }
        int MinimumLeftMarginByMilimeter { get; }
        int MinimumTopMarginByPixel { get; }
        int MinimumTopMarginByMilimeter { get; }
        int MinimumRightMarginByPixel { get; }
        int MinimumRightMarginByMilimeter { get; }
        int MinimumBottomMarginByPixel { get; }
        int MinimumBottomMarginByMilimeter { get; }
        #endregion
    }
    #endregion
}
