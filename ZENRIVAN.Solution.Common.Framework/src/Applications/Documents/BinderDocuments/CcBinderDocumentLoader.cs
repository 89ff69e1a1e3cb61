/*
 * Loads a binder file. After the base loader's header and version checks, it builds a temporary
 * CcBinderDocument, copies the header into it, adds one project for each Project node under
 * Document/Data/Projects, and returns a clone of the result. Project paths stored in the file are
 * resolved against the binder file's own directory, and a path the binder already holds is
 * dropped. A single invalid path makes the whole load fail.
 */
using System;

using System.Diagnostics;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;

using System.Xml;

using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// このクラスは、バインダドキュメントロードクラスです。
    /// </summary>
    public class CcBinderDocumentLoader : AcDocumentLoader
    {
        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcBinderDocumentLoader()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcBinderDocumentLoader()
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
            get { return "バインダ"; }
        }

        /// <summary>
        /// このプロパティでは、ファイルダイアログテキストを返します。
        /// </summary>
        protected override String FileDialogText
        {
            [DebuggerHidden]
            get { return "バインダを開く"; }
        }

        /// <summary>
        /// このメソッドでは、拡張子を登録します。
        /// </summary>
        protected override void RegistExtensions()
        {
            // Registers the binder file-dialog filter from the first two entries of the shared
            // filter constant.
            AddExtension(CcConstUtil.BINDER_DOCUMENT_FILE_DIALOG_FILTER[0], CcConstUtil.BINDER_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        /// <summary>
        /// このメソッドでは、ドキュメントファイルをロードできます。
        /// </summary>
        /// <returns>ドキュメント</returns>
        protected override IcDocument LoadDocumentFile()
        {
            IcBinderDocument document = null;

            // The load fills a temporary that the using block disposes, and only a successful load
            // is cloned out, so a partly built document is never returned.
            using (IcBinderDocument ret = new CcBinderDocument())
            {
                // Projects are read only if the header step succeeded.
                Boolean loaded = LoadHeader(ret);

                if (loaded == true)
                {
                    loaded = LoadProjects(ret);
                }

                if (loaded == true)
                {
                    document = (IcBinderDocument)ret.Clone();
                }
            }

            // Returns null on failure, which then reaches the base loader's IsAlived check.
            return document;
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

        /// <summary>
        /// このメソッドでは、プロジェクトをロードできます。
        /// </summary>
        /// <param name="document">ドキュメント</param>
        /// <returns>論理値</returns>
        private Boolean LoadProjects(IcBinderDocument document)
        {
            // Selects every Project node under /Document/Data/Projects.
            String xpath = String.Format("/{0}/{1}/{2}/{3}", "Document", "Data", "Projects", "Project");

            XmlNodeList nodeList = XmlOperator.GetNodes(xpath);
            String subPath  = "@path";
            // A missing node list counts as zero projects, and the method still returns true.
            Int32  count    = (CgInstanceUtil.IsNull(nodeList) == true) ? 0 : nodeList.Count;

            for (Int32 i = 0; i < count; i++)
            {
                // The project is added before its path is checked. An invalid path therefore
                // returns false with the item still in the temporary document, which
                // LoadDocumentFile then discards.
                IcProject item = new CcProject();
                document.Projects.Add(item);

                String path = XmlOperator.GetValue(nodeList[i], subPath);
                if (CgFileUtil.IsValidPath(path) == false)
                {
                    return false;
                }

                // Resolves a relative path against the directory of the binder file being loaded.
                path = ToAbsolutePath(path);

                // The duplicate check uses the resolved path; on a match the new item is removed
                // and disposed, and the first project with that path stays.
                if (document.Projects.Contains(path) == true)
                {
                    document.Projects.Remove(item);
                    item.Dispose();
                }
                else
                {
                    // Only a non-duplicate item receives its path, and the already resolved path
                    // goes through ToAbsolutePath a second time.
                    item.DocumentPath = ToAbsolutePath(path);
                }

                // Progress is reported once per node within the loading section, skipped
                // duplicates included; with 3 nodes the calls pass a count of 3 with 1, 2 and 3.
                UpdateProgress(GetProgress(_SECTION_LOADING, count, i + 1));
            }

            return true;
        }

        /// <summary>
        /// このメソッドでは、相対パスを絶対パスに変換できます。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>絶対パス</returns>
        private String ToAbsolutePath(String path)
        {
            // The base directory is taken from Path, the binder file being loaded.
            String basePath = CgFileUtil.GetDirectory(Path);
            return CgFileUtil.ToAbsolutePath(basePath, path);
        }
    }
}
