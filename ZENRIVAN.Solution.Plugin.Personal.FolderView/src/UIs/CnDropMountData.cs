/*
 * Carries the state of one mount drag-and-drop: the mount being moved, the index it came from and
 * the index it is dropped at. A new instance holds no mount and -1 for both indexes until they are
 * assigned. The object owns its SourceMount: explicit disposal disposes that mount when IsAlived
 * accepts it, then clears the reference.
 */
using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
    public class CnDropMountData : AgDisposable
    {
        private InMount _sourceMount;
        private Int32 _sourceIndex;
        private Int32 _destinationIndex;

        public CnDropMountData()
        {
            InitializeInstance();
        }

        ~CnDropMountData()
        {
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

        /// <summary>
        /// Setting a new mount does not dispose the one it replaces; only the mount held at
        /// disposal time is disposed, so assign a mount this object may own.
        /// </summary>
        public InMount SourceMount
        {
            get { return _sourceMount; }
            set
            {
                InMount vSourceMount = value;
                _sourceMount = vSourceMount;
            }
        }

        public Int32 SourceIndex
        {
            get { return _sourceIndex; }
            set
            {
                Int32 vSourceIndex = value;
                _sourceIndex = vSourceIndex;
            }
        }

        public Int32 DestinationIndex
        {
            get { return _destinationIndex; }
            set
            {
                Int32 vDestinationIndex = value;
                _destinationIndex = vDestinationIndex;
            }
        }

        private void InitializeInstance()
        {
            _sourceMount = null;
            _sourceIndex = -1;
            _destinationIndex = -1;
        }

        private void TerminateInstance()
        {
            DisposeSourceMount();
        }

        private void DisposeSourceMount()
        {
            // When IsAlived rejects the mount, disposal is skipped, but the reference below is
            // cleared in either case.
            if (CgInstanceUtil.IsAlived(_sourceMount))
            {
                _sourceMount.Dispose();
            }
            _sourceMount = null;
        }
    }
}
