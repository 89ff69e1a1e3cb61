/*
 * Mouse-tool argument carrying the navigator that a navigator-panel mouse action concerns. The
 * navigator is set once by the constructor and exposed read-only afterwards, so a handler
 * receiving these arguments can't swap it.
 */
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.NavigatorPanelMouseTools
{
    public class CgNavigatorPanelMouseToolArgs : AgMouseToolArgs
    {
        //--------//
        // MEMORY //
        //--------//
        private IgNavigator _navigator;

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        public CgNavigatorPanelMouseToolArgs(IgNavigator navigator)
        {
            InitializeInstance(navigator);
        }
        ~CgNavigatorPanelMouseToolArgs()
        {
        }

        #endregion

        #region Propertys

        //------------------------//
        // IG-MOUSE-TOOL-ARGUMENT //
        //------------------------//
        public IgNavigator Navigator
        {
            get
            {
                return _navigator;
            }
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance(IgNavigator navigator)
        {
            // Stored as given with no null check, so a null navigator reaches handlers unchanged.
            _navigator = navigator;
        }

        #endregion
    }
}
