/*
 * Event data carrying a single directory string, set at construction and exposed read-only through
 * Directory. The parameterless constructor passes an empty string, so that form yields an empty
 * Directory.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
    public class CnMountEventArgs : AgEventArgs, IdMountEventArgs
    {
        private string _directory;

        public string Directory
        {
            get
            {
                return _directory;
            }
        }

        public CnMountEventArgs() :
        this("")
        {
        }
        public CnMountEventArgs(string directory)
        {
            CgStringUtil.IsNE(directory);

            InitializeInstance(directory);
        }
        ~CnMountEventArgs()
        {
        }

        private void InitializeInstance(string directory)
        {
            CgStringUtil.IsNE(directory);

            _directory = directory;
        }
    }
}
