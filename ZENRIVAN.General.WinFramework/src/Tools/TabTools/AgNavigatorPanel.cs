/*
 * Paints a set of navigators on a mouse-aware panel and reports them to subscribers as direction
 * events. The panel owns a navigator collection that is created empty at construction and disposed
 * with the panel; this class adds no navigators, so they must be added through Navigators. Each
 * mouse event becomes a request carrying the navigator under the cursor, after that navigator is
 * marked as hovered and the panel is invalidated. Each paint first pushes the left and right
 * enabled flags into the collection and then draws every navigator. Handlers subscribe through
 * NavigatorEvent and are called by RaiseNavigatorEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.NavigatorPanelMouseTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    public abstract class AgNavigatorPanel : CgMouseUsablePanel, IgNavigatorPanel
    {
        #region Constructor & Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AgNavigatorPanel()
        {
            InitializeInstance();
        }


        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgNavigatorPanel()
        {
            Dispose(false);
        }

        #endregion Constructor & Destructor

        #region Event

        public event GeneralHandler<IgNavigatorEventArgs> NavigatorEvent
        {
            add
            {
                GeneralHandler<IgNavigatorEventArgs> tmpValue = value;

                this._navigatorEvent += tmpValue;
            }

            remove
            {
                GeneralHandler<IgNavigatorEventArgs> tmpValue = value;

                // Removal is skipped when the handler list is reported as null. Adding needs no
                // such check, because += on a null event field starts a new list.
                if (!CgInstanceUtil.IsNull(this._navigatorEvent))
                {
                    this._navigatorEvent -= tmpValue;
                }
            }
        }

        private event GeneralHandler<IgNavigatorEventArgs> _navigatorEvent;

        #endregion Event

        #region Protected

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">マネージリソース・アンマネージリソースの破棄を示す値(マネージリソースのみの破棄=false、全てのリソースの破棄=true)</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion Protected

        #region IgNavigatorPanel 実装

        /// <summary>
        /// 左ナビゲータ有効化
        /// </summary>
        public bool EnabledLeftNavigator
        {
            // The getter is private: outside code can switch the left navigator on or off, but
            // only EnabledNavigator reads the flag back, during painting.
            private get
            {
                return this._enabledLeftNavigator;
            }

            set
            {
                this._enabledLeftNavigator = value;
                // Changing either flag clears the hover mark and invalidates the panel, so the new
                // state takes effect at the next paint rather than immediately.
                this.Redraw();
            }
        }

        /// <summary>
        /// 右ナビゲータ有効化
        /// </summary>
        public bool EnabledRightNavigator
        {
            get
            {
                return this._enabledRightNavigator;
            }

            set
            {
                this._enabledRightNavigator = value;
                this.Redraw();
            }
        }

        #endregion IgNavigatorPanel 実装

        #region Protected

        /// <summary>
        /// ナビゲータコレクション
        /// </summary>
        protected IgNavigatorCollection Navigators
        {
            get
            {
                return this._navigators;
            }
        }

        /// <summary>
        /// 描画イベント
        /// </summary>
        /// <param name="e">描画イベント引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;


            // The flags are copied into the collection on every paint, so when drawing, the
            // collection's enabled state matches the two properties.
            EnabledNavigator();


            // ナビゲータ描画
            foreach (IgNavigator navigator in this.Navigators)
            {
                navigator.Draw(graphics);
            }
        }

        /// <summary>
        /// ナビゲータイベントを発生させる
        /// </summary>
        /// <param name="navigatorDirection">ナビゲータ方向</param>
        public void RaiseNavigatorEvent(EgNavigatorDirection navigatorDirection)
        {
            IgNavigatorEventArgs navigatorEventArgs = new CgNavigatorEventArgs(navigatorDirection);

            // Wraps the direction in a new CgNavigatorEventArgs and invokes the handler list
            // through CgGeneralUtil with this panel as the sender.
            CgGeneralUtil<IgNavigatorEventArgs>.Invoke(this._navigatorEvent, this, navigatorEventArgs);
        }

        #endregion Protected

        #region CgMouseUsablePanel 実装

        /// <summary>
        /// マウスツールビルダ設置
        /// </summary>
        protected override void RegistMouseBuilder()
        {
            // Registers the navigator-panel mouse tool builder; the requests built below carry
            // CgNavigatorPanelMouseToolArgs for the tools it produces.
            AddMouseToolBuilder(new CgNavigatorPanelMouseToolBuilder());
        }

        /// <summary>
        /// マウスツールリクエスト作成
        /// </summary>
        /// <param name="mouseEventArgs"></param>
        /// <returns>マウスツールリクエスト</returns>
        /// <remarks></remarks>
        protected override IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs)
        {
            MouseEventArgs mouseArg = mouseEventArgs;
            Point hotpoint = new Point(mouseArg.X, mouseArg.Y);

            // Example: a point over the second of three navigators returns that navigator, which
            // is marked hovered. A point over none returns null, which clears the hover mark, and
            // the null is still passed on in the tool arguments.
            IgNavigator hoveredNavigator = this.GetNavigatorAtPoint(hotpoint);
            // Runs for every request created, so the panel is invalidated even when the hovered
            // navigator has not changed.
            this.Redraw(hoveredNavigator);

            CgNavigatorPanelMouseToolArgs mouseToolArgs = new CgNavigatorPanelMouseToolArgs(hoveredNavigator);

            return new CgMouseToolRequest(this, mouseArg, mouseToolArgs);
        }

        #endregion CgMouseUsablePanel 実装

        #region アタッチメント( Disposable、List )

        #region 実装インターフェースの明示を解除(IgDisposableを実装せざるを得ないことが判明したため)

        /// <summary>
        /// Explicit IgDisposable member that forwards to the panel's own IsDisposed.
        /// </summary>
        bool IgDisposable.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }

        #endregion 実装インターフェースの明示を解除(IgDisposableを実装せざるを得ないことが判明したため)

        #endregion アタッチメント( Disposable、List )

        #region Private


        /// <summary>
        /// 生成
        /// </summary>
        private void InitializeInstance()
        {
            {
                _navigatorEvent = null;
                {
                    this._enabledLeftNavigator = false;
                    this._enabledRightNavigator = false;
                }
                // The collection exists from construction on, so painting and hit tests work on an
                // empty collection before any navigator is added.
                this.CreateNavigators();

            }
        }


        /// <summary>
        /// 破棄
        /// </summary>
        private void TerminateInstance()
        {
            {
                _navigatorEvent = null;

                // After disposal _navigators is null. OnPaint, Redraw and GetNavigatorAtPoint all
                // dereference it, so they must not run afterwards.
                DisposeNavigators();
            }
        }


        /// <summary>
        /// ナビゲータ生成
        /// </summary>
        private void CreateNavigators()
        {
            _navigators = new CgNavigatorCollection();
        }


        /// <summary>
        /// ナビゲータ破棄
        /// </summary>
        private void DisposeNavigators()
        {
            if (!CgInstanceUtil.IsNull(_navigators))
            {
                foreach (IgNavigator navigator in _navigators)
                {
                    // The panel owns its navigators: each one is disposed before the collection is
                    // cleared and released.
                    navigator.Dispose();
                }
                _navigators.Clear();
                _navigators = null;
            }
        }


        /// <summary>
        /// ナビゲータ有効化
        /// </summary>
        private void EnabledNavigator()
        {
            this._navigators.EnabledLeft(this.EnabledLeftNavigator);
            this._navigators.EnabledRight(this.EnabledRightNavigator);
        }


        /// <summary>
        /// 再描画
        /// </summary>
        private void Redraw()
        {
            IgNavigator navigator = (IgNavigator)null;

            this.Redraw(navigator);
        }

        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="navigator">ナビゲータ</param>
        private void Redraw(IgNavigator navigator)
        {
            this._navigators.Hovered(navigator);

            this.Invalidate();
        }


        /// <summary>
        /// ナビゲータコレクションから対象ポイント矩形内に該当するナビゲータを探す
        /// </summary>
        /// <param name="point">座標</param>
        /// <returns>ナビゲータ</returns>
        private IgNavigator GetNavigatorAtPoint(Point point)
        {
            int i = this._navigators.GetIndexAtPoint(point);
            // The index is checked at both ends, so any out-of-range value from GetIndexAtPoint
            // counts as a miss. For example, -1, or 3 with three items, both return null.
            if (0 <= i && i < this._navigators.Count)
            {
                return this._navigators[i];
            }

            return null;
        }

        #endregion Private

        #region フィールド

        private IgNavigatorCollection _navigators;      // ナビゲータコレクション
        private bool _enabledLeftNavigator;             // 左ナビゲータ有効
        private bool _enabledRightNavigator;            // 右ナビゲータ有効

        #endregion フィールド
    }
}
