/*
 * Keeps tabs under string keys, each added with its owner Panel and an IgTabBuilder. Every target
 * method except RemoveAllTarget takes a key naming the tab it works on.
 */
#region Using Directives
using System.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgTabManager
    public interface IgTabManager {
        #region Public Functions
        void AddTab(Panel ownerPanel, string key, IgTabBuilder tabBuilder);
        void RemoveTab(string key);
        void RemoveAllTab();
        void AddTarget(string key, IgTabable target);
        void RemoveTarget(string key, IgTabable target);
        void RemoveTargets(string key);
        void RemoveAllTarget();
        void ActivateTarget(string key, IgTabable target);
        #endregion
    }
    #endregion
}
