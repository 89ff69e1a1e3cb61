namespace ZENRIVAN.General.WinFramework.Utils {
    /// <summary>
    /// This enumeration is used to represent the icon size.
    /// </summary>
    public enum EgIconSize {
        /// <summary>
        /// Large icon.
        /// </summary>
        Large = 0,
        /// <summary>
        /// Small icon.
        /// </summary>
        Small = 1,
    }
}
