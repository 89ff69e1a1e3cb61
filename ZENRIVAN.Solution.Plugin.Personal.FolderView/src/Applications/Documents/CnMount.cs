/*
 * A named path entry kept in a folder view document's mount collection. A new mount starts with an
 * empty name and path. Clone copies both strings into a new instance through the protected copy
 * constructor. Explicit disposal sets both fields to null.
 */
using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
    public class CnMount : AgDisposable, InMount
    {
        String _name;
        String _path;

        public CnMount()
        {
            InitializeInstance();
        }

        /// <summary>
        /// Copies the fields directly and skips InitializeInstance, so the clone gets exactly the
        /// source's name and path.
        /// </summary>
        protected CnMount(CnMount source)
        {
            CloneInstance(source);
        }

        ~CnMount()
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

        public String Name
        {
            get { return _name; }
            set
            {
                String vName = value;
                _name = vName;
            }
        }

        public String Path
        {
            get { return _path; }
            set
            {
                String vPath = value;
                _path = vPath;
            }
        }

        public Object Clone()
        {
            return new CnMount(this);
        }

        private void InitializeInstance()
        {
            _name = "";
            _path = "";
        }

        private void CloneInstance(CnMount source)
        {
            _name = source._name;
            _path = source._path;
        }

        private void TerminateInstance()
        {
            // After Dispose, Name and Path return null rather than the empty string a new mount
            // has.
            _name = null;
            _path = null;
        }
    }
}
