/*
 * Tab-strip panel that keeps one page per target object, lays the pages out and draws them
 * scrolled so that drawing begins at a start page index. Adding, removing, activating and
 * scrolling all end in Redraw. Redraw first recomputes page positions with a Graphics from the
 * panel and then invalidates the panel, so OnPaint always draws freshly placed pages. OnPaint
 * draws the visible inactive pages first and the active one last, so the active page lies on top.
 * Mouse events reach a page-panel mouse tool through a request carrying the page collection and
 * the page under the cursor. Pages are owned here and disposed on removal or disposal.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.PagePanelMouseTools;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    #region AgPagePanel

    /// <summary>
    /// <p>
    /// コントロールに, タブシート状の Page を配置して, 複数のページを切り替えて使用するためのコントロールクラス
    /// のすべてのインプリメントされたクラスのための基底クラスです.
    /// </p>
    /// </summary>
    /// <detail>
    /// <p>
    /// 例えばドキュメントを表示する部分がこれに相当します。
    /// ドキュメントを開く時には, 処理対象となるドキュメントの Target オブジェクトを追加し，処理対象が無い時には削除して下さい。
    /// さらに，処理対象を切り替えた時には、その Target オブジェクトを Active にして下さい。
    /// <br clear="all">
    /// </p>
    /// <p>
    /// Pageの描画は下の順から上になります。
    /// </p>
    /// <p>
    /// １．DrawPage
    /// <br clear="all">
    /// </p>
    /// <p>
    /// ２．ActiveSubPage
    /// <br clear="all">
    /// </p>
    /// <p>
    /// ３．DrawActiveCloseMark
    /// <br clear="all">
    /// </p>
    /// </detail>
    /// <overview>
    /// <p>
    /// コントロールに, タブシート状の Page を配置して, 複数のページを切り替えて使用するためのコントロールクラス
    /// のすべてのインプリメントされたクラスのための基底クラスです.
    /// </p>
    /// </overview>
    public abstract class AgPagePanel : CgMouseUsablePanel, IgPagePanel
    {
        #region プロパティ

        /// <summary>
        /// <p>左スクロールが可能かどうか</p>
        /// </summary>
        /// <value>
        /// <p><tt>true：可能である。</tt></p>
        /// <p><tt>false：不可能である。</tt></p>
        /// </value>
        /// <overview>
        /// <p>左スクロールが可能かどうか</p>
        /// </overview>
        public bool CanLeftMovement
        {
            get
            {
                // Scrolling left is possible whenever the first shown page is not page 0.
                return _startPageNo > 0;
            }
        }

        /// <summary>
        /// <p>右スクロールが可能かどうか</p>
        /// </summary>
        /// <value>
        /// <p><tt>true：可能である。</tt></p>
        /// <p><tt>false：不可能である。</tt></p>
        /// </value>
        /// <overview>
        /// <p>右スクロールが可能かどうか</p>
        /// </overview>
        public bool CanRightMovement
        {
            get
            {
                // Needs a page after the start page and the laid-out pages reaching past the right
                // edge. For example, 5 pages with start 1 and pages ending at 620 in a 400-wide
                // panel give true, while pages ending at 380 give false.
                if ((_startPageNo < _pages.Count - 1) && (_pages.Right > this.Width))
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region メソッド
        #region パブリック

        /// <summary>
        /// <p>スクロールを行います。</p>
        /// </summary>
        /// <param name="navigatorDirection">移動方向</param>
        public void Navigate(EgNavigatorDirection navigatorDirection)
        {
            // Each step moves the start by one page and then recomputes positions; a direction
            // that cannot move, or any other value, leaves everything unchanged.
            switch (navigatorDirection)
            {
                case EgNavigatorDirection.Left:           // 左へ移動
                    if (CanLeftMovement)
                    {
                        _startPageNo--;
                        Redraw();
                    }
                    break;
                case EgNavigatorDirection.Right:           // 右へ移動
                    if (CanRightMovement)
                    {
                        _startPageNo++;
                        Redraw();
                    }
                    break;
            }
        }

        /// <summary>
        /// <p>描画処理を行います。</p>
        /// </summary>
        public void Redraw()
        {
            // ページの座標を計算します。
            CalculatePagePosition();

            // 描画します。
            this.Invalidate();
        }

        /// <summary>
        /// <p>Target オブジェクトを登録します。</p>
        /// </summary>
        /// <param name="target">Target オブジェクト</param>
        public void AddTarget(IgTabable target)
        {
            // 処理対象が登録されていない事
            if (!_pages.ExistsTarget(target))
            {
                // ページを追加します。
                _pages.Add(CreatePage(target));

                // ウィンドウを描画します。
                this.Redraw();
            }
        }

        /// <summary>
        /// <p>Target オブジェクトを削除します。</p>
        /// <p>削除する全てのページコンポーネントを Dispose() します。</p>
        /// </summary>
        /// <param name="target">Target オブジェクト</param>
        public void RemoveTarget(IgTabable target)
        {
            // 処理対象が登録されている事
            if (_pages.ExistsTarget(target))
            {
                // 登録されているページを取得します。
                IgPage page = _pages.GetPageByTarget(target);

                // 登録されているページと処理対象を破棄します。
                _pages.Remove(page);
                // The page is taken out of the collection first, so OnPaint and later lookups no
                // longer reach it once it is disposed.
                page.Dispose();
                page = null;

                // 開始ページの位置を移動します。
                if (_startPageNo >= _pages.Count)
                {
                    // Keeps the start index inside the shrunken list. For example, with 3 pages
                    // and start 2, removing one leaves 2 pages and start 1; removing the only page
                    // gives -1, which is clamped to 0.
                    _startPageNo--;
                    _startPageNo = (_startPageNo < 0) ? 0 : _startPageNo;
                }

                // 再描画します。
                this.Redraw();
            }
        }

        /// <summary>
        /// <p>全ての Target オブジェクトを削除します。</p>
        /// <p>削除する全てのページコンポーネントを Dispose() します。</p>
        /// </summary>
        public void RemoveAllTarget()
        {
            // 全てのページと処理対象を破棄します。
            foreach (IgPage page in _pages)
            {
                // Every page is disposed before the list is cleared and the start index returns to
                // 0.
                page.Dispose();
            }

            _pages.Clear();
            _startPageNo = 0;

            // 再描画します。
            this.Redraw();
        }

        /// <summary>
        /// <p>指定した Target オブジェクトをアクティブにします。</p>
        /// </summary>
        /// <param name="target">Target オブジェクト</param>
        public void ActivateTarget(IgTabable target)
        {
            // 処理対象が登録されている事
            if (_pages.ExistsTarget(target))
            {
                // アクティブなページにします。
                _pages.ActivatePage(target);
                // 再描画します。
                Redraw();
            }
        }

        /// <summary>
        /// <p>ツールチップを表示します。</p>
        /// </summary>
        /// <param name="text">ツールチップ・テキスト</param>
        public void ShowToolTip(string text)
        {
            // When CgStringUtil.IsNE(text) is true nothing changes; otherwise the tooltip is set
            // and activated only if its text differs from the registered one.
            if (!CgStringUtil.IsNE(text))
            {
                // 現在登録されているテキストを取得
                string registeredText = _toolTip.GetToolTip(this);

                // 異なる場合
                if (!CgStringUtil.IsEquals(text, registeredText))
                {
                    // ツールヒントを登録
                    _toolTip.SetToolTip(this, text);
                    _toolTip.Active = true;
                }
            }
        }

        /// <summary>
        /// <p>ツールチップを隠します。</p>
        /// </summary>
        public void HideToolTip()
        {
            // Only turns the tooltip off; the text registered for the panel is kept.
            if (_toolTip.Active)
            {
                _toolTip.Active = false;
            }
        }

        #endregion
        #region プロテクト
        #region ユーザ定義コード

        /// <summary>
        /// <p>ページを生成します（継承用メソッドです）</p>
        /// </summary>
        protected abstract IgPage CreatePage(IgTabable target);

        /// <summary>
        /// Runs from the CgMouseUsablePanel constructor, before this class's constructor body, and
        /// uses only the selector created there.
        /// </summary>
        protected override void RegistMouseBuilder()
        {
            AddMouseToolBuilder(new CgPagePanelMouseToolBuilder());
        }

        /// <summary>
        /// Hit-tests the cursor and passes the page collection, plus the page under the cursor
        /// (null when there is none), to the mouse tool.
        /// </summary>
        protected override IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs)
        {
            int x = mouseEventArgs.X;
            int y = mouseEventArgs.Y;

            IgPage page = GetPageAtPoint(x, y);
            CgPagePanelMouseToolArgs args = new CgPagePanelMouseToolArgs(
                _pages, page);

            return new CgMouseToolRequest(
                this, mouseEventArgs, args);
        }

        #endregion
        #endregion
        #endregion

        #region インスタンス

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        protected AgPagePanel()
        {
            // 新規インスタンスを初期化します。
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgPagePanel()
        {
            Dispose(false);
        }

        #endregion

        #region メソッド
        #region プロテクト

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion
        #endregion

        #region イベント ハンドラ

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;

            // 後で描画するページ
            int activatedPageIndex = -1;

            // 描画する領域以外になるまで順に描画
            for (int index = _startPageNo; index < _pages.Count; index++)
            {
                IgPage page = _pages[index];
                // The loop stops at the first page whose left edge is at or past the panel width,
                // and pages after it are not drawn.
                if (page.Left >= this.Width)
                {
                    break;
                }

                // 選択されているページ以外
                if (!page.IsActived)
                {
                    // Inactive pages are drawn now; the active one is only noted, so it is painted
                    // last and overlaps its neighbors.
                    page.Draw(graphics);
                }
                else
                {
                    // 順番待ち
                    activatedPageIndex = index;
                }
            }

            // 選択されているページを描画
            if (activatedPageIndex >= 0)
            {
                // An active page before the start index or past the right edge was never noted, so
                // nothing is drawn for it.
                IgPage activePage = _pages[activatedPageIndex];
                activePage.Draw(graphics);
            }
        }

        #endregion

        #region プライベート
        #region メソッド

        private void InitializeInstance()
        {
            // Pages and tooltip are created here, in the constructor, before any Redraw or mouse
            // event can use them.
            _startPageNo = 0;
            CreatePages();
            CreateToolTip();
        }

        private void TerminateInstance()
        {
            DisposePages();
            DisposeToolTip();
        }

        private void CreatePages()
        {
            _pages = new CgPageCollection();
        }

        private void CreateToolTip()
        {
            // ツールヒントを初期化
            _toolTip = new ToolTip();
            // ShowAlways lets the tooltip appear even when the form containing the panel is not
            // active.
            _toolTip.ShowAlways = true;
        }

        private void DisposePages()
        {
            // The null test makes a second DisposePages call do nothing.
            if (!CgInstanceUtil.IsNull(_pages))
            {
                // Let's dispose pages
                foreach (IgPage page in _pages)
                {
                    page.Dispose();
                }
                _pages.Clear();
                _pages = null;
            }
        }

        private void DisposeToolTip()
        {
            if (CgInstanceUtil.IsAlived(_toolTip))
            {
                _toolTip.Dispose();
            }
            _toolTip = null;
        }

        private void CalculatePagePosition()
        {
            // CreateGraphics supplies a Graphics outside of painting for the layout call, and
            // using disposes it afterwards.
            using (Graphics graphics = this.CreateGraphics())
            {
                CalculatePagePosition(graphics);
            }
        }

        private void CalculatePagePosition(Graphics graphics)
        {
            float pageDistance = 2f;        // ページ同士の間隔
            int maxHeight = this.Height;    // ページの最大の高さ
            // Positions are laid out from the start page with a 2-unit gap between pages and the
            // panel height as the maximum page height.
            _pages.CalculatePosition(graphics, _startPageNo, pageDistance, maxHeight);
        }

        private IgPage GetPageAtPoint(int x, int y)
        {
            IgPage foundPage = null;

            // xがページとページの間の場合は、左のページを検索します。
            using (IgPage wkPage = CreatePage(null))
            {
                // A throwaway page built with a null target serves as the search key, so
                // CreatePage must accept null; using disposes it.
                wkPage.Left = x;
                int index = _pages.GetIndexAtLeft(wkPage);

                if ((index >= 0) && (index < _pages.Count))
                {
                    // 見つかったページからy座標の上下が含まれるページを検索します。
                    IgPage page = _pages[index];
                    // A page found by x still counts only if y lies between its Top and Bottom,
                    // both ends included.
                    if ( (page.Top <= y) &&
                         (y <= page.Bottom) )
                    {
                        foundPage = page; 
                    }
                }
            }

            return foundPage;
        }

        #endregion
        #region フィールド

        /// <summary>
        /// Index of the first page shown; Navigate and RemoveTarget keep it at 0 or more.
        /// </summary>
        private int _startPageNo;               // ページの開始番号
        private IgPageCollection _pages;        // ページ

        private ToolTip _toolTip;

        #endregion
        #endregion
        #endregion

        #region IDisposable メンバ

        bool ZENRIVAN.General.ComFramework.SubClasses.Systems.IgDisposable.IsDisposed
        {
            get
            {
                // The explicit IgDisposable member forwards to the IsDisposed property the class
                // inherits.
                return this.IsDisposed;
            }
        }

        #endregion
    }

    #endregion
}
