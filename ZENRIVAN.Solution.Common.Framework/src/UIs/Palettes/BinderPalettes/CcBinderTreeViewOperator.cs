/*
 * Concrete operator that takes all of its tree behaviour from ApBinderTreeViewOperator and adds
 * only empty setup and release hooks.
 */
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
  public class CcBinderTreeViewOperator : ApBinderTreeViewOperator {
    //========================================================================
    // 構築/消滅
    //========================================================================
    public CcBinderTreeViewOperator(TreeView treeView)
      :base(treeView) {
      // Runs after the base constructor has stored the tree.
      InitializeInstance();
    }
    ~CcBinderTreeViewOperator() {
      Dispose(false);
    }
    //------------------------------------------------------------------------
    protected override void DisposeCore(bool disposing) {
      // Its own release runs first, then the base drops the tree reference.
      if (disposing) {
        //自分自身の開放処理
        TerminateInstance();        
      }
      base.DisposeCore(disposing);
    }
    //========================================================================
    // 内部処理
    //========================================================================
    private void InitializeInstance() {
    }
    //------------------------------------------------------------------------
    private void TerminateInstance() {
    }
    //------------------------------------------------------------------------
  }
}
