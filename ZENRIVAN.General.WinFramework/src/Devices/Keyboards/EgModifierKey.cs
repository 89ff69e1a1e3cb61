#region Using Directives
using System;

using System.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Devices.Keyboards {
    #region Enum EgModifierKey
    /// <summary>
    /// This enumeration is used to the represent a modifier key.
    /// </summary>
    [Flags]
    public enum EgModifierKey
    {
        /// <summary>
		/// No pressed.
		/// </summary>
        None = 0,
        /// <summary>
        /// The SHIFT key is pressed.
        /// </summary>
        Shift = (1 << 0),
        /// <summary>
        /// The CTRL key is pressed.
        /// </summary>
        Control = (1 << 1),
        /// <summary>
        /// The ALT key is pressed.
        /// </summary>
        Alt = (1 << 2),
        /// <summary>
        /// The SHIFT and CTRL key are pressed.
        /// </summary>
        ShiftControl = Shift | Control,
        /// <summary>
        /// The SHIFT and ALT key are pressed.
        /// </summary>
        ShiftAlt = Shift | Alt,
        /// <summary>
        /// The CTRL and ALT key are pressed.
        /// </summary>
        ControlAlt = Control | Alt,
        /// <summary>
        /// The SHIFT, CTRL and ALT key are pressed.
        /// </summary>
        All = Shift | Control | Alt
	}
	#endregion
}
