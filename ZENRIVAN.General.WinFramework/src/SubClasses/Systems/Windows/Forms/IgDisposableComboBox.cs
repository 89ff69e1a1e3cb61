#region Using Directives
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

using ZENRIVAN.General.WinFramework.Utils;
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Interface IgDisposableComboBox
    /// <summary>
    /// This interface is used to represent the <span style="font-style: italic">Disposable ComboBox</span> extended from IgDisposable.
    /// </summary>
    public interface IgDisposableComboBox : IgDisposable {
        #region Public Properties
        /// <summary>
        /// Returns the wrapped WinForms ComboBox, giving callers direct access to the control while
        /// its lifetime is handled through IgDisposable.
        /// </summary>
        ComboBox AsComboBox { get; }
        #endregion
    }
    #endregion
}
