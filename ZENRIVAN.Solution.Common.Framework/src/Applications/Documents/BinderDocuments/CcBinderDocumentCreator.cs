/*
 * Creates a new binder. CreateBegin asks for a save path, moves it into a folder named after the
 * file's base name, and lets the request's path check veto the result. CreateDocumentMemory
 * returns a fresh CcBinderDocument. CreateDocumentFile writes a Document root that holds the
 * header and an empty Data element. Name, dialog text and the file filter come from fixed values.
 */
using System.Xml;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// バインダドキュメント作成管理クラス
    /// </summary>
    public class CcBinderDocumentCreator : AcDocumentCreator
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public CcBinderDocumentCreator()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcBinderDocumentCreator()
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
        /// 名称
        /// </summary>
        protected override string Name
        {
            get { return "バインダ"; }
        }

        /// <summary>
        /// ドキュメント作成ファイルダイアログのテキスト
        /// </summary>
        protected override string FileDialogText
        {
            get { return "バインダの新規作成"; }
        }

        /// <summary>
        /// 拡張子を登録する
        /// </summary>
        protected override void RegistExtensions()
        {
            // The first two entries of the filter constant are passed to AddExtension.
            AddExtension(
                CcConstUtil.BINDER_DOCUMENT_FILE_DIALOG_FILTER[0],
                CcConstUtil.BINDER_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        /// <summary>
        /// 作成開始時処理
        /// </summary>
        protected override void CreateBegin()
        {
            string path = ShowSaveFileDialog();
            // 指定されたパスが無効ならキャンセルされたものとして扱う
            if (!CgFileUtil.IsValidPath(path))
            {
                // A path rejected by CgFileUtil.IsValidPath ends creation with Canceled and leaves
                // Path unset.
                DocumentResult = EgDocumentResult.Canceled;
                return; // DocumentResultにEgDocumentResult.Canceledを設定し、かつCrateを終了させる
            }

            // バインダ名のディレクトリを作成する
            string directory = CgFileUtil.GetDirectory(path);
            string baseName  = CgFileUtil.GetBaseName(path);
            string fileName  = CgFileUtil.GetFileName(path);

            string binderDirectory = CgFileUtil.JoinPath(directory, baseName);

            // The binder gets its own folder: directory D, base name B and file name F give D\B\F.
            // CreateDocument creates that folder later.
            path = CgFileUtil.JoinPath(binderDirectory, fileName);

            // パス検証が提供されていて，且つパスを認めない場合
            if (base.DocumentRequest.HasPathValidationHandler
                    && !base.DocumentRequest.PathValidationHandler.Invoke(path))
            {
                // The request's check sees the rewritten path, not the one the user picked; a
                // refusal cancels creation without setting Path.
                DocumentResult = EgDocumentResult.Canceled;

                return;
            }

            // Path is set only after every check has passed, since XmlWriter binds to it on first
            // use.
            Path = path;
        }

        /// <summary>
        /// ドキュメントファイルを作成する
        /// </summary>
        /// <returns>ドキュメントヘッダ</returns>
        protected override IcDocumentHeader CreateDocumentFile()
        {
            // The header operator writes through this same writer, so the header lands inside the
            // root ahead of the empty Data element. Changing this order changes the file layout.
            XmlWriter.Open(Formatting.Indented, 2);

            XmlWriter.WriteStartRoot("Document");

            IcDocumentHeader             header;
            IcDocumentHeaderOperator     headerOperator = this.HeaderOperator;

            header = headerOperator.WriteHeader(EcDocumentId.Binder);
            
            XmlWriter.WriteElement("Data", "");

            XmlWriter.WriteEndRoot();
            // Close finishes the file before the header is handed back for CreateDocument to
            // attach.
            XmlWriter.Close();

            return header;
        }

        /// <summary>
        /// ドキュメントメモリを作成する
        /// </summary>
        /// <returns>ドキュメント情報</returns>
        protected override IcDocument CreateDocumentMemory()
        {
            return new CcBinderDocument();
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
        }
    }
}
