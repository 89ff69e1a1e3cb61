/*
 * A disposable tab area that adds, removes, clears and activates IgTabable targets. Targets are
 * passed as objects, not by key.
 */
#region Using Directives
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgTab
    public interface IgTab : IgDisposable {
        #region Public Functions
        void AddTarget(IgTabable target);
        void RemoveTarget(IgTabable target);
        void RemoveAllTarget();
        void ActivateTarget(IgTabable target);
        #endregion
    }
    #endregion
}
