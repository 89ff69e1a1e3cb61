/*
 * A folder view document that holds a collection of mounts in addition to what AcDocument keeps. A
 * new document gets an empty CnMountCollection, while the copy constructor used by Clone takes a
 * clone of the source's collection. Explicit disposal disposes every mount in the collection,
 * clears it and drops the reference. Finalization leaves the mounts untouched.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.ShowFolderViewFormCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
    public class CnFolderViewDocument : AcDocument, InFolderViewDocument
    {
        private InMountCollection _mounts;

        /// <summary>
        /// Delegates to the path constructor with an empty path.
        /// </summary>
        public CnFolderViewDocument()
            : this("")
        {
        }

        public CnFolderViewDocument(string path)
            : base(path)
        {
            InitializeInstance();
        }

        protected CnFolderViewDocument(CnFolderViewDocument source)
            : base(source)
        {
            CloneInstance(source);
        }

        ~CnFolderViewDocument()
        {
            // Passing false skips TerminateInstance, so the mounts, being managed objects, are not
            // touched during finalization.
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        public InMountCollection Mounts
        {
            get { return _mounts; }
        }

        public override object Clone()
        {
            return new CnFolderViewDocument(this);
        }

        private void InitializeInstance()
        {
            _mounts = CreateMounts();
        }

        private void CloneInstance(CnFolderViewDocument source)
        {
            // The cast requires the source collection's clone to be a CnMountCollection; any other
            // result throws InvalidCastException.
            _mounts = (CnMountCollection)((ICloneable)(source._mounts)).Clone();
        }

        private void TerminateInstance()
        {
            DisposeMounts();
        }

        private InMountCollection CreateMounts()
        {
            return new CnMountCollection();
        }

        private void DisposeMounts()
        {
            if (!CgInstanceUtil.IsNull(_mounts))
            {
                foreach (InMount vpMount in _mounts)
                {
                    vpMount.Dispose();
                }
                _mounts.Clear();
                // After disposal, Mounts returns null, so callers must not read it once the
                // document is disposed.
                _mounts = null;
            }
        }
    }
}
