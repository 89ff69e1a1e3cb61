/*
 * Immutable event arguments that pair a file path with the EdFileAction performed on it. The
 * constructor stores both values, and the class exposes only getters, so neither value can change
 * after construction.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
    public class CnFileEventArgs : AgEventArgs
    {
        private String _path;
        private EdFileAction _fileAction;

        public CnFileEventArgs(String path, EdFileAction fileAction)
        {
            CgStringUtil.IsNE(path);
            InitializeInstance(path, fileAction);
        }

        ~CnFileEventArgs()
        {
        }

        public String Path
        {
            get { return _path; }
        }

        public EdFileAction FileAction
        {
            get { return _fileAction; }
        }

        private void InitializeInstance(String path, EdFileAction fileAction)
        {
            CgStringUtil.IsNE(path);
            _path = path;
            _fileAction = fileAction;
        }
    }
}
