/*
 * Mouse tool for a page panel that accepts only requests carrying CgPagePanelMouseToolArgs. When
 * the mouse moves without dragging, it resets the cursor and either shows the hovered page
 * target's tab tooltip or hides it. A click activates that target's tab. Both handlers unpack the
 * request through GetArgument and use the cast result without a null check, so they need a request
 * that passes IsValidRequest.
 */
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.PagePanelMouseTools
{
    public class CgPagePanelMouseTool : AgMouseTool
    {
        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// パネルマウスを生成します。
        /// </summary>
        public CgPagePanelMouseTool()
        { InitializeInstance(); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~CgPagePanelMouseTool()
        { Dispose(false); }

        #endregion


        #region OVERRIDE

        protected override bool IsValidRequest(IgMouseToolRequest mouseToolRequest)
        {
            var request = mouseToolRequest;

            // The base rules are checked first. Then MouseToolArgs must be non-null and must be
            // this tool's args type or a subclass of it.
            if (base.IsValidRequest(request) == false)
            { return false; }

            if (CgInstanceUtil.IsNull(request.MouseToolArgs))
            { return false; }

            if ((request.MouseToolArgs is CgPagePanelMouseToolArgs) == false)
            { return false; }

            return true;
        }


        protected override void MouseUndraggingCore(IgMouseToolRequest mouseToolRequest)
        {
            var request = mouseToolRequest;

            MouseEventArgs mouseArgs;
            CgPagePanelMouseToolArgs panelMouseToolArgs;
            GetArgument(request, out mouseArgs, out panelMouseToolArgs);

            // The arrow cursor is set on every undragged move before the panel check, so it
            // applies even when the Executant is not an IgPagePanel.
            request.Executant.Cursor = Cursors.Arrow;

            // ページャ
            var panel = request.Executant as IgPagePanel;
            if (CgInstanceUtil.IsAlived(panel))
            {
                // A tooltip is shown only when the page is alive and has a target; otherwise any
                // tooltip is hidden.
                if (CgInstanceUtil.IsAlived(panelMouseToolArgs.Page) && !CgInstanceUtil.IsNull(panelMouseToolArgs.Page.Target))
                {
                    panel.ShowToolTip(panelMouseToolArgs.Page.Target.TabToolTipText);
                }
                else
                {
                    panel.HideToolTip();
                }
            }
        }


        protected override void MouseClickCore(IgMouseToolRequest mouseToolRequest)
        {
            var request = mouseToolRequest;

            MouseEventArgs mouseArgs;
            CgPagePanelMouseToolArgs panelMouseToolArgs;
            GetArgument(request, out mouseArgs, out panelMouseToolArgs);

            // Nothing happens when the page is not alive or has no target.
            if (CgInstanceUtil.IsAlived(panelMouseToolArgs.Page))
            {
                var tabable = panelMouseToolArgs.Page.Target;
                if (!CgInstanceUtil.IsNull(tabable))
                {
                    tabable.ActivateTab();
                }
            }
        }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        { }


        /// <summary>
        /// 引数を取得します。
        /// </summary>
        /// <param name="mouseToolRequest">マウス役処理要求子情報</param>
        /// <param name="mouseEventArgs">マウス引数</param>
        /// <param name="panelMouseToolArgs">パネル(マウス役)引数</param>
        private void GetArgument(IgMouseToolRequest mouseToolRequest, out MouseEventArgs mouseEventArgs,
                                    out CgPagePanelMouseToolArgs panelMouseToolArgs)
        {
            var request = mouseToolRequest;

            mouseEventArgs = request.MouseArgs;
            var toolArgs = request.MouseToolArgs;
            // as yields null for any other args type, so the callers rely on IsValidRequest having
            // rejected such requests.
            panelMouseToolArgs = toolArgs as CgPagePanelMouseToolArgs;
        }

        #endregion
    }
}
