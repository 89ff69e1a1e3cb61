/*
 * Undo/redo record for a mount rename. It holds the name before and after the change as two plain
 * strings set by the caller. Both start as empty strings, and since the record owns no other
 * object, its teardown does nothing.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RenameMountCommands
{
    public class CnRenameMountStored : AgUndoRedoStored
    {
        #region フィールド定義

        /// <summary>
        /// This pair matches the two arguments of CnMountCollection.Rename(beforeName, afterName).
        /// </summary>
        private string _beforeName;
        private string _afterName;
        #endregion

        #region コンストラクタ、デストラクタ

        public CnRenameMountStored()
        {
            InitializeInstance();
        }
        ~CnRenameMountStored()
        {
            Dispose(false);
        }

        //-----------

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region プロパティ

        public string BeforeName
        {
            get
            {
                return _beforeName;
            }
            set
            {
                string value_ = value;

                _beforeName = value_;
            }
        }
        public string AfterName
        {
            get
            {
                return _afterName;
            }
            set
            {
                string value_ = value;

                _afterName = value_;
            }
        }

        #endregion

        #region プライベートメソッド

        //-----------
        // 共通処理
        //-----------

        private void InitializeInstance()
        {
            // Empty rather than null, so a record read before it is filled gives empty names
            // instead of null.
            _beforeName = "";
            _afterName  = "";
        }
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
