/*
 * A factory that makes an IgTab hosted in the Panel passed to Create.
 */
#region Using Directives
using System.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgTabBuilder
    public interface IgTabBuilder {
        #region Public Functions
        IgTab Create(Panel ownerPanel);
        #endregion
    }
    #endregion
}
