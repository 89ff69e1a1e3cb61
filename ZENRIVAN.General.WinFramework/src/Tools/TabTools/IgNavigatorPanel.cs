#region Using Directives
using ZENRIVAN.General.WinFramework.Events;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgNavigatorPanel
    /// <summary>
    /// This interface is used to represent a panel for navigators.
    /// </summary>
    public interface IgNavigatorPanel : IgDisposablePanel {
        #region Public Events
        /// <summary>
        /// Defines the event that is called right before the mouse click event arrives.
        /// </summary>
        event GeneralHandler<IgNavigatorEventArgs> NavigatorEvent;
        #endregion

        #region Public Properties
        /// <summary>
        /// These setters are write-only; they switch the matching navigator on or off, for example
        /// when the page panel reaches the first or last page.
        /// </summary>
        bool EnabledLeftNavigator { set; }
        bool EnabledRightNavigator { set; }
        #endregion

        #region Public Functions
        /// <summary>
        /// This method is used to raise the NavigatorEvent.
        /// </summary>
        /// <param name="navigatorDirection">Specify the navigator direction.</param>
        void RaiseNavigatorEvent(EgNavigatorDirection navigatorDirection);
        #endregion
    }
    #endregion
}
