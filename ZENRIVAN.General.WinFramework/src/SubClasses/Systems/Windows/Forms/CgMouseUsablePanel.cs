/*
 * Panel that routes each mouse event to a mouse tool picked by a selector from registered
 * builders. On every move, down, up, click and double-click, a request is built from the event.
 * Unless the current tool reports a drag in progress, the old tool is disposed and the selector
 * creates a new one for that request, so a single tool receives every event of a drag. The event
 * then goes to the tool and afterwards to the base class. Subclasses register builders by
 * overriding RegistMouseBuilder and calling AddMouseToolBuilder.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    public class CgMouseUsablePanel : CgCommandExecutablePanel
    {
        #region プロパティ

        protected bool IsMouseDragging
        {
            get
            {
                // False when no tool exists or it has been disposed, which is the case before the
                // first mouse event.
                return ((ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived(_mouseTool)) &&
                    (_mouseTool.IsDragging));
            }
        }

        private bool IsCreateMouseToolRequired
        {
            get
            {
                return !IsMouseDragging;
            }
        }

        #endregion

        #region イベント ハンドラ

        protected override void OnMouseMove(MouseEventArgs e)
        {
            IgMouseToolRequest request = CreateMouseTool(e);
            // The tool sees the event before the base handler raises MouseMove to subscribers.
            _mouseTool.OnMouseMove(request);

            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IgMouseToolRequest request = CreateMouseTool(e);
            _mouseTool.OnMouseDown(request);

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            IgMouseToolRequest request = CreateMouseTool(e);
            _mouseTool.OnMouseUp(request);

            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            IgMouseToolRequest request = CreateMouseTool(e);
            _mouseTool.OnMouseClick(request);

            base.OnMouseClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            IgMouseToolRequest request = CreateMouseTool(e);
            _mouseTool.OnMouseDoubleClick(request);

            base.OnMouseDoubleClick(e);
        }

        #endregion

        #region インスタンス

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>このクラスの新しいインスタンスを構築します。</p>
        /// </summary>
        public CgMouseUsablePanel()
        {
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~CgMouseUsablePanel()
        {
            Dispose(false);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// The selector and tool are disposed only on explicit disposal; from the finalizer,
        /// disposing is false and they are left alone.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // マネージ オブジェクト
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the derived class's own
        /// constructor body and must not rely on fields that body sets.
        /// </summary>
        protected virtual void RegistMouseBuilder()
        {
        }

        /// <summary>
        /// The default request carries only the panel and the event; subclasses can attach extra
        /// arguments.
        /// </summary>
        protected virtual IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs)
        {
            return new CgMouseToolRequest(this, mouseEventArgs);
        }

        protected void AddMouseToolBuilder(IgMouseToolBuilder mouseToolBuilder)
        {
            _mouseToolSelector.AddBuilder(mouseToolBuilder);
        }

        #endregion

        #region プライベート

        private void InitializeInstance()
        {
            CreateMouseToolSelector();
            // Builders are registered only after the selector exists, since AddMouseToolBuilder
            // writes to it.
            RegistMouseBuilder();
            _mouseTool = null;
        }

        private void TerminateInstance()
        {
            DisposeMouseToolSelector();
            DisposeMouseTool();
        }

        private void CreateMouseToolSelector()
        {
            _mouseToolSelector = new CgMouseToolSelector();
        }

        private IgMouseToolRequest CreateMouseTool(MouseEventArgs mouseEventArgs)
        {
            // The request is built for every event, even when the current tool is kept, and it is
            // what the caller forwards to the tool.
            IgMouseToolRequest mouseToolRequest = CreateMouseToolRequest(mouseEventArgs);

            bool isNewCreateRequired = IsCreateMouseToolRequired;
            if (isNewCreateRequired)
            {
                DisposeMouseTool();
                _mouseTool = _mouseToolSelector.Create(mouseToolRequest);
            }

            return mouseToolRequest;
        }

        private void DisposeMouseToolSelector()
        {
            if (ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived(_mouseToolSelector))
            {
                _mouseToolSelector.Dispose();
            }
            _mouseToolSelector = null;
        }

        private void DisposeMouseTool()
        {
            if (ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived(_mouseTool))
            {
                _mouseTool.Dispose();
            }
            _mouseTool = null;
        }

        #endregion

        #region フィールド

        private IgMouseToolSelector _mouseToolSelector;

        private IgMouseTool _mouseTool;

        #endregion

        #endregion
    }
}
