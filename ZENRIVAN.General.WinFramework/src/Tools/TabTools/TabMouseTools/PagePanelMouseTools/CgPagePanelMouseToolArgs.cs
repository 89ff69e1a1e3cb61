/*
 * Mouse-tool argument carrying the page collection and the single page that a page-panel mouse
 * action concerns. Both are fixed by the constructor and exposed read-only, so handlers receive
 * the same pair the action was raised with.
 */
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.PagePanelMouseTools
{
    public class CgPagePanelMouseToolArgs : AgMouseToolArgs
    {
        private IgPageCollection _pages;
        private IgPage _page;

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        public CgPagePanelMouseToolArgs(IgPageCollection pages, IgPage page)
        {
            InitializeInstance(pages, page);
        }
        ~CgPagePanelMouseToolArgs()
        {
        }

        #endregion

        #region Propertys

        //------------------------//
        // IG-MOUSE-TOOL-ARGUMENT //
        //------------------------//
        public IgPageCollection Pages
        {
            get
            {
                return _pages;
            }
        }
        public IgPage Page
        {
            get
            {
                return _page;
            }
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance(IgPageCollection pages, IgPage page)
        {
            // Both values are stored as given, without null checks and without checking that the
            // page belongs to the collection.
            _pages = pages;
            _page = page;
        }

        #endregion
    }
}
