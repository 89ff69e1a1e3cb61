/*
 * Creates a new project document. CreateBegin asks the user for a save location, moves the file
 * into a subfolder, runs the request's optional path check and stores the final path.
 * CreateDocumentMemory supplies the in-memory CcProjectDocument. CreateDocumentFile writes an
 * indented XML skeleton holding the project header and an empty Data element, then returns the
 * written header. Any cancellation sets DocumentResult to Canceled and leaves Path unchanged.
 */
using System;

using System.Diagnostics;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Files.Xmls;

using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// このクラスは、プロジェクトドキュメント作成処理クラスです。
    /// </summary>
    public class CcProjectDocumentCreator : AcDocumentCreator
    {
        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcProjectDocumentCreator()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcProjectDocumentCreator()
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
        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only on explicit disposal, followed by the base cleanup.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// このプロパティでは、名称を返します。
        /// </summary>
        protected override String Name
        {
            [DebuggerHidden]
            get { return "プロジェクト"; }
        }

        /// <summary>
        /// このプロパティでは、ファイルダイアログテキストを返します。
        /// </summary>
        protected override String FileDialogText
        {
            [DebuggerHidden]
            get { return "新規プロジェクトの追加"; }
        }

        /// <summary>
        /// このプロパティでは、新規プロジェクトを返します。
        /// </summary>
        private IcProjectDocument Document
        {
            // Returns null when the base document is not an IcProjectDocument, because of the as
            // cast.
            [DebuggerHidden]
            get { return base.Document as IcProjectDocument; }
        }

        /// <summary>
        /// このメソッドでは、拡張子を登録します。
        /// </summary>
        protected override void RegistExtensions()
        {
            // Registers the project file-dialog filter from the first two entries of the shared
            // filter constant.
            AddExtension(CcConstUtil.PROJECT_DOCUMENT_FILE_DIALOG_FILTER[0], CcConstUtil.PROJECT_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        /// <summary>
        /// このメソッドでは、新規ドキュメントを作成を開始します。
        /// </summary>
        protected override void CreateBegin()
        {
            String path = ShowSaveFileDialog();
            // A path that CgFileUtil.IsValidPath rejects cancels creation before any other step.
            if (CgFileUtil.IsValidPath(path) == false)
            {
                DocumentResult = EgDocumentResult.Canceled;

                return;
            }

            // The chosen file moves one folder deeper. A choice of dir plus fileName becomes dir,
            // then a folder named by GetBaseName of the chosen path, then the same fileName.
            String dir = CgFileUtil.GetDirectory(path);
            String baseName = CgFileUtil.GetBaseName(path);
            String fileName = CgFileUtil.GetFileName(path);

            String newDir = CgFileUtil.JoinPath(dir, baseName);
            path = CgFileUtil.JoinPath(newDir, fileName);

            // The request's handler is called only when one is attached, and it sees the adjusted
            // path, not the path the user chose.
            if (DocumentRequest.HasPathValidationHandler == true &&
                DocumentRequest.PathValidationHandler(path) == false)
            {
                DocumentResult = EgDocumentResult.Canceled;

                return;
            }

            // Path is set only after every check has passed.
            Path = path;
        }

        /// <summary>
        /// このメソッドでは、新しいドキュメントメモリを作成できます。
        /// </summary>
        protected override IcDocument CreateDocumentMemory()
        {
            return new CcProjectDocument();
        }

        /// <summary>
        /// このメソッドでは、新しいドキュメントファイルを作成できます。
        /// </summary>
        protected override IcDocumentHeader CreateDocumentFile()
        {
            // Output is indented with an indentation argument of 2, and the root element is
            // Document.
            XmlWriter.Open(System.Xml.Formatting.Indented, 2);
            XmlWriter.WriteStartRoot("Document");

            // The header is written inside the root before the Data element and is tagged with
            // EcDocumentId.Project.
            IcDocumentHeader header = HeaderOperator.WriteHeader(EcDocumentId.Project);

            // The Data element is written with empty content.
            XmlWriter.WriteElement("Data", "");
            XmlWriter.WriteEndRoot();
            // The writer is closed before the header is returned, so the file is complete when the
            // header reaches the caller.
            XmlWriter.Close();

            return header;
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
        }
    }
}
