/*
 * Holds three values for an item of a project document: an index path, a document identifier and a
 * document path. A new item starts with empty strings and EcDocumentId.None. Clone goes through
 * the protected copy constructor, which copies all three fields. Disposal sets the two strings to
 * null and resets the identifier to None.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// このクラスは、項目クラスです。
    /// </summary>
    public class CcItem : AgDisposable, IcItem
    {
        /// <summary>
        /// このフィールドは、インデクスパスを指定します。
        /// </summary>
        private String _indexPath;

        /// <summary>
        /// このフィールドは、ドキュメント識別子を指定します。
        /// </summary>
        private EcDocumentId _documentId;

        /// <summary>
        /// このフィールドは、ドキュメントパスを指定します。
        /// </summary>
        private String _documentPath;

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcItem()
        {
            InitializeInstance();
        }

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスをコピーします。
        /// </summary>
        /// <param name="source">
        /// コピーされる値を含んでいるソースを指定します。
        /// </param>
        protected CcItem(CcItem source)
        {
            // The copy constructor skips InitializeInstance, and CloneInstance sets every field
            // from source, so no field keeps its default.
            CloneInstance(source);
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcItem()
        {
            // Finalization passes false, so only an explicit Dispose clears the fields.
            Dispose(false);
        }

        /// <summary>
        /// このメソッドでは、マネージリソースとアンマネージドリソースが破棄できます。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースとアンマネージドリソースが破棄するかどうかに関する
        /// 論理値（ true は破棄、それ以外は false ）
        /// </param>
        protected override void DisposeCore(Boolean disposing)
        {
            // TerminateInstance runs only on explicit disposal, and the base cleanup follows in
            // every case.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// このプロパティでは、インデクスパスを取得または設定できます。
        /// </summary>
        public String IndexPath
        {
            get { return _indexPath; }
            // This setter, like the other two, stores any value, null or empty included, without
            // checks.
            set
            {
                String indexPath = value;

                _indexPath = indexPath;
            }
        }

        /// <summary>
        /// このプロパティでは、ドキュメント識別子を取得または設定できます。
        /// </summary>
        public EcDocumentId DocumentId
        {
            get { return _documentId; }
            set
            {
                EcDocumentId documentId = value;

                _documentId = documentId;
            }
        }

        /// <summary>
        /// このプロパティでは、ドキュメントパスを取得または設定できます。
        /// </summary>
        public String DocumentPath
        {
            get { return _documentPath; }
            set
            {
                String documentPath = value;

                _documentPath = documentPath;
            }
        }

        /// <summary>
        /// このメソッドでは、自分と同じ値を持つ新しいオブジェクトを作成できます。
        /// </summary>
        /// <returns>自分と同じ値を持つ新しいオブジェクト</returns>
        public Object Clone()
        {
            // Always builds a CcItem, so a subclass that does not override Clone gets a plain
            // CcItem copy.
            return new CcItem(this);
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
            // Empty strings rather than null, so the paths of a fresh item can be read without
            // null checks.
            _indexPath    = "";
            _documentId   = EcDocumentId.None;
            _documentPath = "";
        }

        /// <summary>
        /// このメソッドでは、ソースを指定するインスタンスに関するコピー処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void CloneInstance(CcItem source)
        {
            // Copies field by field. The strings are immutable, so sharing them still leaves the
            // copy independent of the source.
            _indexPath    = source._indexPath;
            _documentId   = source._documentId;
            _documentPath = source._documentPath;
        }

        /// <summary>
        /// このメソッドでは、既存のインスタンスに関する終了処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、デストラクタ、 DisposeCore メソッドのものから呼
        /// び出されます。<br/>
        /// </remarks>
        private void TerminateInstance()
        {
            // After Dispose the path properties return null instead of the empty strings a new
            // item starts with.
            _indexPath    = null;
            _documentId   = EcDocumentId.None;
            _documentPath = null;
        }
    }
}
