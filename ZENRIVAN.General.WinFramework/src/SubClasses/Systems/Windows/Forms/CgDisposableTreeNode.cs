/*
 * Adds a dispose pattern to a TreeView node. Dispose() calls Dispose(true) and suppresses
 * finalization, and the finalizer calls Dispose(false). Dispose(bool) runs the overridable
 * DisposeCore only while the _isDisposed flag is still false, then sets the flag.
 */
using System;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    /// <summary>
    /// ツリービューノード既定クラスです。
    /// </summary>
    public class CgDisposableTreeNode
        : TreeNode,
            IgDisposableTreeNode
    {
        #region フィールドdeclaration

        /// <summary>
        /// オブジェクトが破棄されているか否かを保持します。
        /// </summary>
        private Boolean _isDisposed;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgDisposableTreeNode()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgDisposableTreeNode()
        {
            Dispose(false);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Returns the node itself typed as TreeNode, for callers that only hold the interface.
        /// </summary>
        public TreeNode AsTreeNode
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region IDisposableメンバ

        /// <summary>
        /// メモリを解放します。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Once cleanup has run explicitly, the finalizer has nothing left to do, so the object
            // is taken off the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 再帰メモリ解放をします。(継承先で上書き不可)
        /// </summary>
        /// <param name="disposing">明示する場合(メソッドから呼んでいる場合)true</param>
        protected void Dispose(Boolean disposing)
        {            
            // A repeated Dispose call finds the flag set and does nothing.
            if (!IsDisposed)
            {
                DisposeCore(disposing);

                // The flag is set only after DisposeCore returns, so if DisposeCore throws, a
                // later Dispose call runs it again.
                _isDisposed = true;
            }
        }

        /// <summary>
        /// オブジェクトが破棄されているか否かを取得します。
        /// </summary>
        public Boolean IsDisposed 
        {
            get
            {
                return this._isDisposed;
            }
        }

        /// <summary>
        /// メモリ解放します。継承先で実装します。
        /// </summary>
        /// <param name="disposing">明示する場合(メソッドから呼んでいる場合)true</param>
        protected virtual void DisposeCore(Boolean disposing)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            this._isDisposed = false;
        }

        #endregion
    }
}
