/*
 * Lets a caller run a command named by a string key, or apply combined EgActions flags.
 */
#region Using Directives
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Interface IgCommandExecutable
    public interface IgCommandExecutable {
        #region Public Functions
        void ExecuteCommand(string key);
        void ExecuteAction(EgActions actions);
        #endregion
    }
    #endregion
}
