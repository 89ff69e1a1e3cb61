/*
 * Provides the shared save flow for documents written as XML. RunCore wraps SaveDocument in the
 * status bar's BeginUpdate/EndUpdate when the request is not in the background. It turns any
 * exception other than a thread abort into an error message and a Failed result. Before
 * overwriting an existing file, SaveDocument checks that file's header and asks before replacing a
 * file updated by someone else. It then creates the target directory and calls SaveDocumentFile,
 * which derived savers override to write the file and return its new header. The XML operator and
 * writer are created lazily on Path and handed to the header operator on each access.
 */
using System.IO;
using System.Xml;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Files.Xmls;
using ZENRIVAN.General.ComFramework.SubClasses;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
    /// <summary>
    /// ドキュメントの保存を管理するための基底クラスです。
    /// このクラスは継承できます。
    /// </summary>
    public abstract class AcDocumentSaver : AgDocumentSaver
    {
        #region AcDocumentSaver の定数

        protected const int _SECTION_SAVING = 0;
        
        #endregion

        #region AcDocumentSaver のフィールド

        /// <summary>
        /// Null until XmlOperator or XmlWriter first creates them on Path; released and reset to
        /// null by TerminateInstance on explicit disposal.
        /// </summary>
        private IgXmlOperator _xmlOperator;
        private IgXmlWriter _xmlWriter;

        private IcMdiMainStatusOperator _statusOperator;

        #endregion

        #region AcDocumentSaver のプロパティ

        /// <summary>
        /// A new operator on the current Path is created whenever the cached one is not alive, so
        /// later accesses share one instance.
        /// </summary>
        protected IgXmlOperator XmlOperator
        {
            get {
                if (!CgInstanceUtil.IsAlived(_xmlOperator)) {
                    _xmlOperator = new CgXmlOperator(Path, CcConstUtil.ENCODE);
                }

                return _xmlOperator;
            }
        }

        protected IgXmlWriter XmlWriter
        {
            get {
                if (!CgInstanceUtil.IsAlived(_xmlWriter)) {
                    _xmlWriter = new CgXmlWriter(Path, CcConstUtil.ENCODE);
                }

                return _xmlWriter;
            }
        }

        /// <summary>
        /// Each access casts the base header operator to IcDocumentHeaderOperator and reattaches
        /// the shared XML operator and writer. This makes header reads and writes go through the
        /// same lazily created objects the derived saver uses. The cast relies on
        /// CreateHeaderOperator returning a CcDocumentHeaderOperator.
        /// </summary>
        protected IcDocumentHeaderOperator HeaderOperator
        {
            get {
                IcDocumentHeaderOperator headerOperator = (IcDocumentHeaderOperator)base.HeaderOperator;

                headerOperator.XmlOperator = XmlOperator;
                headerOperator.XmlWriter = XmlWriter;

                return headerOperator;
            }
        }

        /// <summary>
        /// The header the document holds in memory, or null when it is not an IcDocumentHeader;
        /// SaveDocument compares it with the header in the existing file.
        /// </summary>
        protected IcDocumentHeader Header
        {
            get {
                IcDocumentHeader header = Document.Header as IcDocumentHeader;
                return header;
            }
        }

        protected IcMdiMainStatusOperator StatusOperator
        {
            get { return _statusOperator; }
        }

        #endregion

        #region AcDocumentSaver のコンストラクタ

        protected AcDocumentSaver()
        {
            InitializeInstance();
        }

        #endregion

        #region AcDocumentSaver のデストラクタ

        ~AcDocumentSaver()
        {
            Dispose(false);
        }

        /// <summary>
        /// Managed cleanup runs only on explicit disposal; the finalizer path skips
        /// TerminateInstance and goes straight to the base.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region AcDocumentSaver のメソッド

        #region 共通メソッド

        /// <summary>
        /// Background saves fall back to the base behaviour; foreground saves show the text on the
        /// main window's status bar.
        /// </summary>
        protected override void UpdateMessage(string message)
        {
            if (DocumentRequest.IsBackground) {
                base.UpdateMessage(message);
                return;
            }
            
            StatusOperator.UpdateMessage(message);
        }

        protected override void UpdateProgress(int value)
        {
            if (DocumentRequest.IsBackground) {
                base.UpdateProgress(value);
                return;
            }

            StatusOperator.UpdateProgress(value);
        }
        #endregion

        #region 内部メソッド

        protected override IgDocumentHeaderOperator CreateHeaderOperator()
        {
            return new CcDocumentHeaderOperator();
        }

        /// <summary>
        /// ThreadAbortException is rethrown so an aborted thread is not reported as a failed save.
        /// The finally block pairs EndUpdate with BeginUpdate under the same background test.
        /// </summary>
        protected override void RunCore()
        {
            try {
                if (!DocumentRequest.IsBackground) {
                    StatusOperator.BeginUpdate();
                }

                SaveDocument();
            }
            catch (System.Threading.ThreadAbortException) {
                throw;
            }
            catch (System.Exception) {
                ShowError(GetMessage("以下のデータが保存できませんでした。\r\n\r\n{0}"));
                DocumentResult = EgDocumentResult.Failed;
            }
            finally {
                if (!DocumentRequest.IsBackground) {
                    StatusOperator.EndUpdate();
                }
            }
        }

        protected override void SaveBegin()
        {
            base.SaveBegin();

            // The result is set to Canceled here; this method itself does not stop the save.
            if (IsReadOnly) {
                ShowError(GetMessage("以下のデータファイルは、読み取り専用に設定されているため保存できませんでした。\r\n\r\n{0}"));
                DocumentResult = EgDocumentResult.Canceled;
            }
        }

        /// <summary>
        /// When overwriting an existing file, the save stops without changing the result in two
        /// cases. One is a file header that is invalid. The other is a header that differs from the
        /// in-memory one when the user declines the forced save. A save that is not an overwrite,
        /// or has no file yet, skips both checks.
        /// </summary>
        protected virtual void SaveDocument()
        {
            UpdateMessage(GetMessage(CcMsgUtil.DOCUMENT_SAVING(DocumentRequest.IsBackground), DocumentRequest.IsBackground));

            // 上書き保存
            if (DocumentRequest.IsOverwrite && CgFileUtil.IsExists(Path)) {
                if (!HeaderOperator.IsValid) {
                    ShowError(GetMessage("以下のデータ形式が正しくありません。\r\n\r\n{0}"));
                    return;
                }

                if (!HeaderOperator.IsHeaderEquals(Header) && !ConfirmCompulsionSave()) {
                    return;
                }
            }

            // ドキュメントの保存
            CgDirectoryUtil.Create(CgFileUtil.GetDirectory(Path));

            // The directory is created before writing so a new folder can be used; a null header,
            // as the base returns, leaves the document's header unchanged.
            IcDocumentHeader header = SaveDocumentFile();

            if (CgInstanceUtil.IsAlived(header)) {
                base.Document.Header = header;
            }
        }

        protected virtual IcDocumentHeader SaveDocumentFile()
        {
            return null;
        }

        #region AcDocumentSaver のメソッド

        /// <summary>
        /// Turns on the wait cursor, declares one progress section and creates the status bar
        /// operator used by foreground saves.
        /// </summary>
        private void InitializeInstance()
        {
            UseWaitCursor = true;
            ProgressSectionCount = 1;

            _xmlOperator = null;
            _xmlWriter = null;

            _statusOperator = new CcMdiMainStatusOperator();
        }

        private void TerminateInstance()
        {
            DisposeXmlOperator();
            DisposeXmlWriter();

            _statusOperator = null;
        }

        private void DisposeXmlOperator()
        {
            if (CgInstanceUtil.IsAlived(_xmlOperator)) {
                _xmlOperator.Dispose();
            }

            _xmlOperator = null;
        }

        private void DisposeXmlWriter()
        {
            if (CgInstanceUtil.IsAlived(_xmlWriter)) {
                _xmlWriter.Dispose();
            }

            _xmlWriter = null;
        }

        /// <summary>
        /// The message shows the document name and path on two lines, plus the last updater's user
        /// and computer and the update time formatted to the second on a 24-hour clock. It returns
        /// the user's answer to whether to force the save.
        /// </summary>
        private bool ConfirmCompulsionSave()
        {
            string user = HeaderOperator.LastUpdateUser;
            string computer = HeaderOperator.LastUpdateComputer;
            string timestamp = CgDateTimeUtil.ToString(HeaderOperator.LastUpdateTime, EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS);

            string message = "以下のデータは、他のユーザにより更新されています。\r\n\r\n{0}\r\n\r\n[更新者]\r\n  ユーザ ： {1}\r\n  コンピュータ ： {2}\r\n  更新日時 ： {3}\r\n\r\n強制保存してもよろしいですか？";
            string info = string.Format("{0}\r\n{1}", Name, Path);

            return ShowConfirmation(string.Format(message, info, user, computer, timestamp));
        }

        #endregion

        #endregion

        #endregion

    }
}
