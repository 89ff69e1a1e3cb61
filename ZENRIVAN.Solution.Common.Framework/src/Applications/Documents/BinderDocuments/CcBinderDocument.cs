/*
 * Holds a binder document: an AcDocument that owns a collection of projects. The collection is
 * created empty by the constructors, copied through its own Clone when the document is cloned, and
 * torn down with its projects on explicit disposal.
 */
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// バインダのドキュメントを管理するためのクラスです。
    /// このクラスは継承できます。
    /// </summary>
    public class CcBinderDocument : AcDocument, IcBinderDocument
    {
        #region CcBinderDocument の定数

        #endregion

        #region CcBinderDocument のフィールド

        /// <summary>
        /// Owned by this document; every project in it is disposed when the document is disposed.
        /// </summary>
        private IcProjectCollection _projects;

        #endregion

        #region CcBinderDocument のプロパティ

        public IcProjectCollection Projects
        {
            get {
                return _projects;
            }
        }

        #endregion

        #region CcBinderDocument のデストラクタ

        ~CcBinderDocument()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region CcBinderDocument のコンストラクタ

        public CcBinderDocument()
            : this("")
        {
        }

        public CcBinderDocument(string path)
            : base(path)
        {
            InitializeInstance();
        }
        #endregion

        #region クローンのコンストラクタ

        /// <summary>
        /// The base copies the AcDocument state, then the source's collection is cloned and cast to
        /// CcProjectCollection, so the source must hold that type.
        /// </summary>
        protected CcBinderDocument(CcBinderDocument source)
            : base((AcDocument)source)
        {
            CloneInstance(source);
        }

        #endregion

        #region CcBinderDocument のメソッド

        #region IcClone インターフェース

        public override object Clone()
        {
            return new CcBinderDocument(this);
        }

        #endregion

        #region 内部メソッド

        private void InitializeInstance()
        {
            _projects = CreateProjects();
        }

        private void CloneInstance(CcBinderDocument source)
        {
            _projects = (CcProjectCollection)source._projects.Clone();
        }

        private void TerminateInstance()
        {
            DisposeProjects();
        }

        private IcProjectCollection CreateProjects()
        {
            return new CcProjectCollection();
        }

        /// <summary>
        /// The foreach loop casts each item to CcProject and disposes it before the collection is
        /// cleared and dropped. A later call finds the field null and does nothing.
        /// </summary>
        private void DisposeProjects()
        {
            if (!CgInstanceUtil.IsNull(_projects)) {
                foreach (CcProject item in _projects) {
                    item.Dispose();
                }

                _projects.Clear();
                _projects = null;
            }
        }

        #endregion

        #endregion
    }
}
