#region Using Directives
using System;

using System.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Devices.Mouses {
	#region Enum EgDragKeyState
	/// <summary>
	/// This enumeration is used to represent the modifier key of the MouseDrag event.
	/// </summary>
	[Flags]
	public enum EgDragKeyState
	{
        /// <summary>
		/// No modifier key.
		/// </summary>
        None = 0,
        /// <summary>
		/// The SHIFT  key was pressed.
		/// </summary>
        Shift = (1 << 0),
		/// <summary>
		/// The CTRL key was pressed.
		/// </summary>
        Control = (1 << 1),
		/// <summary>
		/// The ALT key was pressed.
		/// </summary>
        Alt = (1 << 2),
		/// <summary>
		/// The SHIFT  and CTRL key were pressed.
		/// </summary>
        ShiftControl = Shift | Control,
        /// <summary>
        /// The SHIFT and ALT key are pressed.
        /// </summary>
        ShiftAlt = Shift | Alt,
        /// <summary>
		/// The CTRL and ALT key were pressed.
		/// </summary>
        ControlAlt = Control | Alt,
        /// <summary>
		/// The SHIFT, CTRL and ALT key were pressed.
		/// </summary>
        All = Shift | Control | Alt
	}
	#endregion
}
