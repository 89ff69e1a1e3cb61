/*
 * Builds page-panel mouse tools: the base class receives CgPagePanelMouseTool as the type to
 * build, and CanHandle accepts a request only when its arguments are CgPagePanelMouseToolArgs with
 * a non-null Pages.
 */
namespace ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.PagePanelMouseTools {
    using System;
    using ComFramework.Utils;
    using MouseTools;

    // ========================================
    // UANode: Tools::TabTools::TabMouseTools::PagePanelMouseTools::CgPagePanelMouseToolBuilder

    public class CgPagePanelMouseToolBuilder : AgMouseToolBuilder {

        // ====================
        // Variable

        private static readonly Type __TYPE = typeof(CgPagePanelMouseTool);

        // ====================
        // Constructor/Destructor

        public CgPagePanelMouseToolBuilder() : base(__TYPE) {
            // Nothing is set up beyond what the base constructor receives.
            this.InitializeInstance();
        }
        ~CgPagePanelMouseToolBuilder() {
        }

        private void InitializeInstance() {
            // NOP
        }

        // ====================
        // Override - MouseToolBuilder

        public override bool CanHandle(IgMouseToolRequest mouseToolRequest) {
            IgMouseToolRequest  _mouseToolRequest = mouseToolRequest;
            // A null request throws NullReferenceException here instead of returning false.
            IgMouseToolArgs     mouseToolArgs     = _mouseToolRequest.MouseToolArgs;
            // as gives null for any other argument type, so requests meant for other tools fall
            // through to false without an exception.
            CgPagePanelMouseToolArgs  pagePanelMouseToolArgs = mouseToolArgs as CgPagePanelMouseToolArgs;

            if (CgInstanceUtil.IsNull(pagePanelMouseToolArgs) == false &&
                CgInstanceUtil.IsNull(pagePanelMouseToolArgs.Pages) == false ) {
                return (true);
            }
            else {
                return (false);
            }
        }
    }
}
