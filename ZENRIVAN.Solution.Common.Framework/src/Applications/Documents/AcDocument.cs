/*
 * Abstract base for documents that passes the path or source document to the base class and adds
 * three private hooks for its own lifecycle. The path constructors call InitializeInstance, while
 * the copy constructor calls CloneInstance instead. Explicit disposal reaches TerminateInstance
 * through DisposeCore(true). The finalizer calls Dispose(false), so it skips that hook. The hooks
 * are empty, so any per-instance state added here has to be wired into all three.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
    //----------------------------------------------------------------------
    /// <summary>
    /// ドキュメントクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public abstract class AcDocument : AgDocument
    {
        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + ドキュメントクラスのコンストラクタ(AcDocument) +

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        protected AcDocument()
            : this("")
        {
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="path">
        /// ドキュメントのパスです。
        /// </param>
        //------------------------------------------------------------------
        protected AcDocument(String path)
            : base(path)
        {
            // Runs after the base constructor has received the path, so setup placed here can rely
            // on the base being built.
            this.InitializeInstance();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">
        /// 初期化する <see cref="AcDocument">AcDocument</see> クラスです。
        /// </param>
        //------------------------------------------------------------------
        protected AcDocument(AcDocument source)
            : base(source)
        {
            // The base copies its own state from source first; CloneInstance then copies what this
            // class adds. InitializeInstance is not called on this path.
            this.CloneInstance(source);
        }

        #endregion

        #region + ドキュメントクラスのデストラクタ(~AcDocument) +

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントクラスの明示的なデストラクタです。
        /// </summary>
        //------------------------------------------------------------------
        ~AcDocument()
        {
            // Passing false means TerminateInstance is skipped during finalization, and only the
            // base cleanup runs.
            Dispose(false);
        }

        #endregion 

        #endregion

        #region - メソッド(Method) -

        #region + インスタンスを破棄する(DisposeCore) +

        //------------------------------------------------------------------
        /// <summary>
        /// オブジェクトが占有しているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">
        /// デストラクタからのコールかどうかです。</param>
        //------------------------------------------------------------------
        /// <include file='Docs/IgDisposable.inc.xml' path='doc/member[@name="DisposeCore"]/*'/>
        //------------------------------------------------------------------
        protected override void DisposeCore(bool disposing)
        {
            // Only explicit disposal tears down instance state; during finalization the objects it
            // refers to may already be gone.
            if (disposing)
            {
                TerminateInstance();
            }

            // The base cleanup comes last, so this class releases its own state before the base
            // releases its own.
            base.DisposeCore(disposing);
        }

        #endregion

        #region + インスタンスを初期化する(InitializeInstance) +

        /// <summary>
        /// Setup hook for the path constructors only; the copy constructor relies on CloneInstance
        /// instead.
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion

        #region + インスタンスを複製する(CloneInstance) +

        /// <summary>
        /// Any field added to this class must be copied here, or a cloned document keeps that
        /// field's default value.
        /// </summary>
        private void CloneInstance(AcDocument source)
        {
        }

        #endregion 

        #region + インスタンスを終了する(TerminateInstance) +

        /// <summary>
        /// Teardown counterpart to InitializeInstance, reached only from DisposeCore(true).
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

        #endregion
    }
}
