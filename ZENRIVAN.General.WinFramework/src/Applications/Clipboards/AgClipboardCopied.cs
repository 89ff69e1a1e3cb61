/*
 * Abstract serializable base for copied clipboard content that implements IgClipboardCopied. Its
 * constructor runs an initialization step that is empty, so it adds no state or behavior of its
 * own and subclasses supply the copied data.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Clipboards
{
    [Serializable]
    public abstract class AgClipboardCopied : IgClipboardCopied
    {
        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        protected AgClipboardCopied()
        {
            InitializeInstance();
        }
        ~AgClipboardCopied()
        {
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
        }
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
