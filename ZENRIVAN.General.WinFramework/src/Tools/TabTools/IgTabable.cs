namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgTabable
    /// <summary>
    /// This interface is used to title a Tabable instance.
    /// </summary>
    public interface IgTabable {
        #region Public Properties
        /// <summary>
        /// TabText is the page title that is measured for width, and TabToolTipText is shown on
        /// hover.
        /// </summary>
        string TabText { get; }
        string TabToolTipText { get; }
        #endregion

        #region Public Functions
        /// <summary>
        /// Called when the user activates this item's page.
        /// </summary>
        void ActivateTab();
        #endregion
    }
    #endregion
}
