#region Using Directives
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
	#region Interface IgPagePanel
	/// <summary>
	/// This interface is used to represent a panel to manage the instance of IgPage.
	/// </summary>
	public interface IgPagePanel : IgDisposablePanel {
        #region Public Properties
        /// <summary>
        /// These report whether navigating further left or right is possible; the navigator panel
        /// is enabled from them.
        /// </summary>
        bool CanLeftMovement { get; }
        bool CanRightMovement { get; }
        #endregion

		#region Public Functions
		/// <summary>
		/// Shifts the visible pages one step in the given direction and redraws them.
		/// </summary>
		void Navigate(EgNavigatorDirection navigatorDirection);
		void Redraw();
		void AddTarget(IgTabable target);
		void RemoveTarget(IgTabable target);
		void RemoveAllTarget();
		void ActivateTarget(IgTabable target);
		void ShowToolTip(string text);
		void HideToolTip();
		#endregion
	}
	#endregion
}
