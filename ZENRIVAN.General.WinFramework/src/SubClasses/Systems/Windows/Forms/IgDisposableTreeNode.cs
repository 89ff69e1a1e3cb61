#region Using Directives
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Interface IgDisposableTreeNode
    /// <summary>
    /// This interface is used to represent the <span style="font-style: italic">Disposable TreeNode</span> extended from IgDisposable.
    /// </summary>
    public interface IgDisposableTreeNode : IgDisposable {
        #region Public Properties
        /// <summary>
        /// This property returns an instance of System.Windows.Forms.TreeNode class.
        /// </summary>
        TreeNode AsTreeNode { get; }
        #endregion
    }
    #endregion
}
