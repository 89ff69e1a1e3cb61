/*
 * Abstract base for mouse-tool argument objects implementing IgMouseToolArgs. It holds no data and
 * its initialization is empty, so subclasses carry whatever a tool needs.
 */
namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
    public abstract class AgMouseToolArgs : IgMouseToolArgs
    {
        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        protected AgMouseToolArgs()
        {
            InitializeInstance();
        }
        ~AgMouseToolArgs()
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

        #endregion
    }
}
