#region Using Directives
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

using ZENRIVAN.General.WinFramework.Utils;
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Interface IgDisposablePanel
    /// <summary>
    /// This interface is used to represent the <span style="font-style: italic">Disposable Panel</span> extended from IgDisposable.
    /// </summary>
    public interface IgDisposablePanel : IgDisposable {
        #region Public Properties
        /// <summary>
        /// This property returns an instance of System.Windows.Forms.Panel class.
        /// </summary>
        Panel AsPanel { get; }
        #endregion
    }
    #endregion
}
