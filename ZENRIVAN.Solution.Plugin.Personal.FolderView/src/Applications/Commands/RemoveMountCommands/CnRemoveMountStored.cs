/*
 * Undo/redo record for removing a mount. Callers store the removed mount and the position it held,
 * and from then on the record owns that mount. When disposed with disposing true, it disposes the
 * held mount if that mount is still alive and drops the reference.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RemoveMountCommands
{
    public class CnRemoveMountStored : AgUndoRedoStored
    {
        #region フィールド定義

        private InMount _mount;
        /// <summary>
        /// Starts at -1, the same value CnMountCollection.Remove returns when no mount matched.
        /// </summary>
        private int _index;

        #endregion

        #region コンストラクタ、デストラクタ

        public CnRemoveMountStored()
        {
            InitializeInstance();
        }
        ~CnRemoveMountStored()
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

        public InMount Mount
        {
            get
            {
                return _mount;
            }
            // Replacing the mount does not dispose the one held before. Only the mount held at
            // disposal is disposed.
            set
            {
                InMount value_ = value;

                _mount = value_;
            }
        }
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                int value_ = value;

                _index = value_;
            }
        }

        #endregion

        #region プライベートメソッド

        //-----------
        // 共通処理
        //-----------

        private void InitializeInstance()
        {
            _mount = null;
            _index = -1;
        }
        private void TerminateInstance()
        {
            DisposeMount();
        }

        //-----------


        private void DisposeMount()
        {
            if (CgInstanceUtil.IsAlived(_mount))
            {
                _mount.Dispose();
            }
            // The reference is cleared even when the mount was not alive, so a second dispose has
            // nothing to release.
            _mount = null;
        }
        #endregion
    }
}
