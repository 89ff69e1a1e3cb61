#region Using Directives
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Interface IgDisposableTextBox
    /// <summary>
    /// This interface is used to represent the <span style="font-style: italic">Disposable TextBox</span> extended from IgDisposable.
    /// </summary>
    public interface IgDisposableTextBox : IgDisposable {
        #region Public Properties
        /// <summary>
        /// This property returns an instance of System.Windows.Forms.TextBox class.
        /// </summary>
        TextBox AsTextBox { get; }
        #endregion
    }
    #endregion
}
