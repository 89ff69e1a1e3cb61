#region Using Directives
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Interface IgDisposableForm
    /// <summary>
    /// This interface is used to represent the <span style="font-style: italic">Disposable Form</span> extended from IgDisposable.
    /// </summary>
    public interface IgDisposableForm : IgDisposable {
        #region Public Properties
        /// <summary>
        /// This property returns an instance of System.Windows.Forms.Form class.
        /// </summary>
        Form AsForm { get; }
        #endregion
    }
    #endregion
}
