/*
 * Base class for loaders that read an XML document file in two progress sections. The checking
 * section validates the header, refuses files made by a newer version and, after asking the user,
 * can convert older ones; the loading section calls the subclass's LoadDocumentFile. RunCore
 * brackets the whole sequence with status-bar begin and end updates when the request runs in the
 * foreground, and turns any failure except a thread abort into an error message and a Failed
 * result. Messages and progress go to the main status operator in the foreground and to the base
 * handlers in the background. Subclasses supply ConvertDocumentFile, LoadDocumentFile and
 * IsConvertRequired, and can reuse the shared XmlOperator and LoadHeader.
 */
using System;

using System.Diagnostics;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Files.Xmls;
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
    /// <summary>
    /// このクラスは、ドキュメントロードの抽象クラスです。
    /// </summary>
    public abstract class AcDocumentLoader : AgDocumentLoader
    {
        /// <summary>
        /// この定数は、検査セクションを指定します。
        /// </summary>
        protected const int _SECTION_CHECKING = 0;

        /// <summary>
        /// この定数は、ロードセクションを指定します。
        /// </summary>
        protected const int _SECTION_LOADING = 1;

        /// <summary>
        /// このフィールドは、 Xml オペレータを指定します。
        /// </summary>
        private IgXmlOperator _xmlOperator;

        /// <summary>
        /// このフィールドは、状態オペレータを指定します。
        /// </summary>
        private IcMdiMainStatusOperator _statusOperator;

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        protected AcDocumentLoader()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~AcDocumentLoader()
        {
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
            // TerminateInstance, which disposes the cached XML operator, runs only on explicit
            // disposal; finalization skips it.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// このプロパティでは、 Xml オペレータを返します。
        /// </summary>
        protected IgXmlOperator XmlOperator
        {
            [DebuggerHidden]
            get
            {
                // The operator is built lazily over the current Path with the shared
                // CcConstUtil.ENCODE encoding and then cached, so Path must be set before the
                // first read.
                if (CgInstanceUtil.IsAlived(_xmlOperator) == false)
                {
                    _xmlOperator = new CgXmlOperator(Path, CcConstUtil.ENCODE);
                }

                return _xmlOperator;
            }
        }

        /// <summary>
        /// このプロパティでは、ヘッダオペレータを返します。
        /// </summary>
        protected IcDocumentHeaderOperator HeaderOperator
        {
            [DebuggerHidden]
            get
            {
                // The cast expects the kind of operator that CreateHeaderOperator returns. Each
                // read re-attaches the cached XmlOperator, so the header checks and the subclass
                // share one XML operator.
                IcDocumentHeaderOperator ret = (IcDocumentHeaderOperator)base.HeaderOperator;
                ret.XmlOperator = XmlOperator;

                return ret;
            }
        }

        /// <summary>
        /// このプロパティでは、状態オペレータを返します。
        /// </summary>
        protected IcMdiMainStatusOperator StatusOperator
        {
            [DebuggerHidden]
            get { return _statusOperator; }
        }

        /// <summary>
        /// このプロパティでは、変換の必要が有るかどうかの論理値を返します。
        /// </summary>
        protected virtual Boolean IsConvertRequired
        {
            // Defaults to false, so the conversion prompt in LoadDocument is skipped unless a
            // subclass overrides this.
            [DebuggerHidden]
            get { return false; }
        }

        /// <summary>
        /// このメソッドでは、メッセージを更新できます。
        /// </summary>
        /// <param name="message">メッセージ</param>
        protected override void UpdateMessage(String message)
        {
            // Background requests use the base reporting; foreground requests write to the main
            // window's status operator instead.
            if (DocumentRequest.IsBackground == true)
            {
                base.UpdateMessage(message);

                return;
            }

            StatusOperator.UpdateMessage(message);
        }

        /// <summary>
        /// このメソッドでは、進捗状況を更新できます。
        /// </summary>
        /// <param name="value">値</param>
        protected override void UpdateProgress(Int32 value)
        {
            // Uses the same routing as UpdateMessage: background progress goes to the base, and
            // foreground progress goes to the status operator.
            if (DocumentRequest.IsBackground == true)
            {
                base.UpdateProgress(value);

                return;
            }

            StatusOperator.UpdateProgress(value);
        }

        /// <summary>
        /// このメソッドでは、ヘッダオペレータを生成できます。
        /// 必要に応じて、ヘッダオペレータクラスのサブクラスのインスタンスを
        /// 返すようにオーバーライドできます。
        /// </summary>
        /// <returns>ドキュメントヘッダオペレータ</returns>
        protected override IgDocumentHeaderOperator CreateHeaderOperator()
        {
            // Creates a new header operator on each call, and the cast in the HeaderOperator
            // property depends on its type.
            return new CcDocumentHeaderOperator();
        }

        /// <summary>
        /// このメソッドでは、ドキュメントローダの処理を実行できます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、 Run メソッドから呼ばれます。<br/>
        /// </remarks>
        protected override void RunCore()
        {
            try
            {
                // Status updates are bracketed only in the foreground. The finally block checks
                // the same flag, so each BeginUpdate gets its EndUpdate even when loading throws.
                if (DocumentRequest.IsBackground == false)
                {
                    StatusOperator.BeginUpdate();
                }

                LoadDocument();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort is rethrown untouched, so it is neither reported as a load error
                // nor recorded as Failed.
                throw;
            }
            catch (Exception)
            {
                // Any other exception shows the unreadable-data message and marks the result
                // Failed, and Document is left as it was.
                ShowError(GetMessage("以下のデータが読み込めませんでした。" + "\r\n\r\n" +
                                     "{0}"));

                DocumentResult = EgDocumentResult.Failed;
            }
            finally
            {
                if (DocumentRequest.IsBackground == false)
                {
                    StatusOperator.EndUpdate();
                }
            }
        }

        /// <summary>
        /// このメソッドでは、ドキュメントをロードできます。
        /// </summary>
        protected virtual void LoadDocument()
        {
            // Announces the type check, with message text that depends on whether the request runs
            // in the background.
            UpdateMessage(GetMessage(CcMsgUtil.DOCUMENT_TYPE_CHECKING(DocumentRequest.IsBackground), DocumentRequest.IsBackground));

            // An invalid header stops the load after the error message, without touching Document
            // or DocumentResult.
            if (HeaderOperator.IsValid == false)
            {
                ShowError(GetMessage("以下のデータ形式が正しくありません。" + "\r\n\r\n" + 
                                     "{0}"));

                return;
            }

            // Progress values are percentages within a section: 33, 66 and 100 in the checking
            // section (index 0 of the two sections set in InitializeInstance), then 100 in the
            // loading section.
            UpdateProgress(GetProgress(_SECTION_CHECKING, 33));

            // A file written by a newer version is refused before any of its data is read.
            if (HeaderOperator.IsNewVersion == true)
            {
                ShowError(GetMessage("以下のデータは、このバージョンの Project Binder よりも新しいバージョンで作成されています。" + "\r\n" +
                                     "新しいバージョンの Project Binder を使用して下さい。" + "\r\n\r\n" +
                                     "{0}"));

                return;
            }

            UpdateProgress(GetProgress(_SECTION_CHECKING, 66));

            if (IsConvertRequired == true)
            {
                // Conversion is offered only when IsConvertRequired is true, and declining returns
                // before anything is loaded.
                String question = GetMessage("以下のデータを、このバージョンの Project Binder で使用されている形式に変換する必要があります。" + "\r\n" +
                                             "変換した場合、旧バージョンの Project Binder で使用できなくなります。" + "\r\n\r\n" +
                                             "{0}" + "\r\n\r\n" +
                                             "変換してもよろしいですか？");

                if (ShowConfirmation(question) == false)
                {
                    return;
                }

                UpdateMessage(GetMessage(CcMsgUtil.DOCUMENT_TYPE_CONVERTING(DocumentRequest.IsBackground), DocumentRequest.IsBackground));

                // ConvertDocumentFile runs only after the user confirms; a false result shows the
                // conversion error and stops the load.
                if (ConvertDocumentFile() == false)
                {
                    ShowError(GetMessage("以下のデータ形式を変換できませんでした。" + "\r\n\r\n" +
                                         "{0}"));

                    return;
                }
            }

            UpdateProgress(GetProgress(_SECTION_CHECKING, 100));
            UpdateMessage(GetMessage(CcMsgUtil.DOCUMENT_LOADING(DocumentRequest.IsBackground), DocumentRequest.IsBackground));

            // The subclass's result is checked with IsAlived; a result it rejects shows the
            // invalid-data error, and Document is not assigned.
            IcDocument document = LoadDocumentFile();
            if (CgInstanceUtil.IsAlived(document) == false)
            {
                ShowError(GetMessage("以下のデータが正しくありません。" + "\r\n\r\n" +
                                     "{0}"));

                return;
            }

            UpdateProgress(GetProgress(_SECTION_LOADING, 100));

            // Document is assigned only after every check has passed, so each earlier return
            // leaves it unchanged.
            Document = document;
        }

        /// <summary>
        /// このメソッドでは、ドキュメントファイルを変換できます。
        /// </summary>
        /// <returns>
        /// 成功の場合 true を返します。
        /// 失敗またはキャンセルの場合 false を返します。
        /// </returns>
        protected virtual Boolean ConvertDocumentFile()
        {
            // The default conversion reports success without changing the file.
            return true;
        }

        /// <summary>
        /// このメソッドでは、ドキュメントファイルをロードできます。
        /// </summary>
        /// <returns>ドキュメント</returns>
        protected virtual IcDocument LoadDocumentFile()
        {
            // The default yields null, so subclasses override this to produce a document.
            return null;
        }

        /// <summary>
        /// このメソッドでは、ヘッダをロードできます。
        /// </summary>
        /// <param name="document">ドキュメント</param>
        /// <returns>論理値</returns>
        protected Boolean LoadHeader(IcDocument document)
        {
            // Copies the header that HeaderOperator read onto the document. The method returns
            // true in every case, so it can start a chain of loading steps.
            document.Header = HeaderOperator.Header;

            return true;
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
            // The two progress sections match the _SECTION_CHECKING and _SECTION_LOADING indices 0
            // and 1. The XML operator starts out empty and is created on the first XmlOperator
            // read.
            UseWaitCursor       = true;
            ProgressSectionCount = 2;
            _xmlOperator         = null;
            _statusOperator       = new CcMdiMainStatusOperator();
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
            // The XML operator is disposed, but the status operator reference is only dropped, not
            // disposed.
            DisposeXmlOperator();

            _statusOperator = null;
        }

        /// <summary>
        /// このメソッドでは、 Xml オペレータを削除できます。
        /// </summary>
        private void DisposeXmlOperator()
        {
            // Disposes only a live operator, then clears the field in every case so that the lazy
            // getter no longer hands out the disposed instance.
            if (CgInstanceUtil.IsAlived(_xmlOperator))
            {
                _xmlOperator.Dispose();
            }

            _xmlOperator = null;
        }
    }
}
