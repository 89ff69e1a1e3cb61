/*
 * Drives the creation of a document file. RunCore calls CreateDocument, which makes sure the
 * target folder exists, builds the in-memory document from CreateDocumentMemory and publishes it
 * through Document. It then writes the file through CreateDocumentFile and attaches the returned
 * header. Subclasses fill in those two hooks and share one lazily created XML writer bound to
 * Path; the header operator receives the same writer, so header and body go to the same file. Any
 * exception other than a thread abort is shown to the user and becomes a Failed result, and the
 * writer is released on dispose.
 */
using System;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Files.Xmls;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// ドキュメント作成管理クラス(抽象クラス)
	/// </summary>
	public abstract class AcDocumentCreator : AgDocumentCreator
	{
        /// <summary>
        /// XML書込情報
        /// </summary>
        private IgXmlWriter _xmlWriter;

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AcDocumentCreator()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AcDocumentCreator()
        {
            Dispose(false);
        }

        /// <summary>
        /// クラスの使用を終了する
        /// </summary>
        /// <param name="disposing">破棄指示</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// XML書込情報
        /// </summary>
        protected IgXmlWriter XmlWriter
        {
            get
            {
                // The writer is created on first use and bound to Path at that moment, so Path
                // must be set before the first access. Later changes to Path do not reach a writer
                // that is already cached.
                if (!CgInstanceUtil.IsAlived(_xmlWriter))
                {
                    _xmlWriter = new CgXmlWriter(Path, CcConstUtil.ENCODE);
                }

                return _xmlWriter;
            }
        }

        /// <summary>
        /// ドキュメントヘッダ操作
        /// </summary>
        protected new IcDocumentHeaderOperator HeaderOperator
        {
            get
            {
                IcDocumentHeaderOperator @operator = (IcDocumentHeaderOperator)base.HeaderOperator;

                // Each access passes the current writer to the operator, so header output goes
                // into the same stream as the rest of the document. The cast requires the base
                // operator to implement IcDocumentHeaderOperator.
                @operator.XmlWriter = this.XmlWriter;

                return @operator;
            }
        }

        /// <summary>
        /// ドキュメントヘッダ操作を生成する
        /// </summary>
        /// <returns>ドキュメントヘッダ操作</returns>
        protected override IgDocumentHeaderOperator CreateHeaderOperator()
        {
            return new CcDocumentHeaderOperator();
        }

        /// <summary>
        /// 実行本体処理
        /// </summary>
        protected override void RunCore()
        {
            try
            {
                CreateDocument();
            }
            catch (System.Threading.ThreadAbortException)
            { // スレッド中止例外は再送出
                // The abort passes on unchanged instead of reaching the general catch, so it is
                // not reported as a failed document.
                throw; // 中断
            }
            catch (Exception)
            {
                // The exception is swallowed after the message, so callers learn of the failure
                // only through DocumentResult.
                ShowError(GetMessage("以下のデータが作成できませんでした。\r\n\r\n{0}"));

                DocumentResult = EgDocumentResult.Failed;
            }
        }

        /// <summary>
        /// ドキュメントを作成する
        /// </summary>
        /// <remarks> ドキュメント作成条件が成立しないときは、
        /// DocumentResultに EgDocumendResult.Cancelを設定し、
        /// かつ、Createを終了させる
        /// DocumentResultに EgDocumentResult.Failed を設定する場合は、
        /// 例外を高位に送出すること</remarks>
        protected virtual void CreateDocument()
        {
            // ディレクトリが未作成の場合は作成しておく
            CgDirectoryUtil.Create(CgFileUtil.GetDirectory(Path));

            // ドキュメントメモリ作成
            IcDocument document = CreateDocumentMemory();

            // The document is published before the file is written, so the header returned by
            // CreateDocumentFile can be attached to it afterwards.
            Document = document; // ドキュメント管理コントロールに通知する 

            // ドキュメントファイル作成
            IcDocumentHeader documentHeader = CreateDocumentFile();

            Document.Header = documentHeader; // ヘッダを通知する
        }

        /// <summary>
        /// ドキュメントメモリを作成する
        /// </summary>
        /// <returns> ドキュメント情報 </returns>
        protected virtual IcDocument CreateDocumentMemory()
        {
            // By default no document is built; subclasses override this to return one.
            return null;
        }

        /// <summary>
        /// ドキュメントファイルを作成する
        /// </summary>
        /// <returns> ドキュメントヘッダ </returns>
        protected virtual IcDocumentHeader CreateDocumentFile()
        {
            return null;
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
            // Creation shows the wait cursor. The writer starts empty and is built on demand by
            // XmlWriter.
            UseWaitCursor = true;

            _xmlWriter = null;
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
            DisposeXmlWriter();
        }

        /// <summary>
        /// XML書込情報を破棄する
        /// </summary>
        private void DisposeXmlWriter()
        {
            // Only a live writer is disposed, but the field is always cleared, so a later
            // XmlWriter access would build a new one.
            if (CgInstanceUtil.IsAlived(_xmlWriter))
            {
                _xmlWriter.Dispose();
            }

            _xmlWriter = null;
        }
    }
}
