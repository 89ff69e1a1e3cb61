/*
 * Registers the binder document type with the global document manager and describes it: Regist
 * adds one builder instance, and the builder reports create, load and save support for
 * CcBinderDocument. Each read of Creator, Loader or Saver constructs a new binder-specific worker,
 * so these objects are not shared between operations.
 */
using System;

using System.Diagnostics;

using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// このクラスは、バインダドキュメント作成者クラスです。
    /// </summary>
    public class CcBinderDocumentBuilder : AgDocumentBuilder
    {
        /// <summary>
        /// この型は、型情報を指定します。
        /// </summary>
        private static readonly Type __TYPE = typeof(CcBinderDocument);

        /// <summary>
        /// このメソッドでは、ドキュメントビルダを登録できます。
        /// </summary>
        public static new void Regist()
        {
            // The method is static and declared with new, so a call through
            // AgDocumentBuilder.Regist reaches the base method rather than this one.
            IgDocumentManager manager = CgDocumentManager.Global;
            manager.AddBuilder(new CcBinderDocumentBuilder());
        }

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcBinderDocumentBuilder() : base(__TYPE)
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcBinderDocumentBuilder()
        {
        }

        /// <summary>
        /// このプロパティでは、生成可能かどうかの論理値を返します。
        /// </summary>
        public override Boolean CanCreate
        {
            // All three capability flags are fixed at true for binder documents.
            [DebuggerHidden]
            get { return true; }
        }

        /// <summary>
        /// このプロパティでは、ロード可能かどうかの論理値を返します。
        /// </summary>
        public override Boolean CanLoad
        {
            [DebuggerHidden]
            get { return true; }
        }

        /// <summary>
        /// このプロパティでは、セーブ可能かどうかの論理値を返します。
        /// </summary>
        public override Boolean CanSave
        {
            [DebuggerHidden]
            get { return true; }
        }

        /// <summary>
        /// このプロパティでは、ドキュメント作成者を返します。
        /// </summary>
        public override IgDocumentCreator Creator
        {
            [DebuggerHidden]
            get
            {
                // Returns a new creator on every read, so two reads never yield the same object.
                return new CcBinderDocumentCreator();
            }
        }

        /// <summary>
        /// このプロパティでは、ドキュメントロードを返します。
        /// </summary>
        public override IgDocumentLoader Loader
        {
            [DebuggerHidden]
            get
            {
                // Returns a fresh CcBinderDocumentLoader on each read, and each one carries its
                // own lazily created XML operator and status operator.
                return new CcBinderDocumentLoader();
            }
        }

        /// <summary>
        /// このプロパティでは、ドキュメントセーブを返します。
        /// </summary>
        public override IgDocumentSaver Saver
        {
            [DebuggerHidden]
            get
            {
                // Returns a fresh saver on each read, the same as Creator and Loader.
                return new CcBinderDocumentSaver();
            }
        }

        /// <summary>
        /// このメソッドでは、新しいインスタンスに関する初期化処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void InitializeInstance()
        {
        }
    }
}
