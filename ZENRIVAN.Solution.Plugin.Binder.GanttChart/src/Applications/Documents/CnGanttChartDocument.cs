/*
 * Holds a Gantt chart's appearance settings and its current state, and owns both objects. A new
 * document creates fresh ones, while the protected copy constructor, used by Clone, makes
 * independent copies of the source's two objects. ReplaceCurrent swaps the state by disposing the
 * previous Current first, and TerminateInstance disposes both objects and clears the fields on an
 * explicit dispose.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public class CnGanttChartDocument
        : AcDocument,
        InGanttChartDocument
    {
        #region Fields

        private InAppearance _appearance;
        /// <summary>
        /// Owned by this document: it is disposed when replaced or when the document is disposed,
        /// so any outside holder of the old reference is left with a disposed object.
        /// </summary>
        private InCurrent _current;

        #endregion

        #region Constructors and Finalizer

        public CnGanttChartDocument()
            : this("")
        { }
        public CnGanttChartDocument(string path)
            : base(path)
        {
            InitializeInstance();
        }
        /// <summary>
        /// Base state is copied first, then CloneInstance deep-copies the appearance and current so
        /// the two documents share neither object.
        /// </summary>
        protected CnGanttChartDocument(CnGanttChartDocument source)
            : base((AcDocument)source)
        {
            CloneInstance(source);
        }
        ~CnGanttChartDocument()
        {
            Dispose(false);
        }
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion

        #region Properties

        public InAppearance Appearance
        {
            get { return _appearance; }
        }
        public InCurrent Current
        {
            get { return _current; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The previous Current is disposed before the new one is stored; the undo and redo paths
        /// therefore always pass a fresh clone rather than a stored snapshot.
        /// </summary>
        public void ReplaceCurrent(InCurrent current)
        {
            // If the argument is the very instance already held, it is disposed here and then
            // stored anyway.
            DisposeCurrent();
            _current = current;
        }

        #endregion

        #region IcDocument メンバ

        public override object Clone()
        {
            return new CnGanttChartDocument(this);
        }

        #endregion

        #region Service Methods

        private void InitializeInstance()
        {
            // インスタンスの初期化を行います。
            _appearance = CreateAppearance();
            _current = CreateCurrent();
        }
        private void CloneInstance(CnGanttChartDocument source)
        {
            // インスタンスの複製を行います。
            _appearance = CloneAppearance(source._appearance);
            _current = CloneCurrent(source._current);
        }
        private void TerminateInstance()
        {
            // インスタンスの終了を行います。
            DisposeAppearance();
            DisposeCurrent();
        }
        private InAppearance CreateAppearance()
        {
            return new CnAppearance();
        }
        private InCurrent CreateCurrent()
        {
            // The new state is given this document as its owner.
            return new CnCurrent(this);
        }
        private InAppearance CloneAppearance(InAppearance appearance)
        {
            return (InAppearance)appearance.Clone();
        }
        private InCurrent CloneCurrent(InCurrent current)
        {
            // Clone receives this new document, so the copy belongs to the clone rather than to
            // the source document.
            return current.Clone(this);
        }
        private void DisposeAppearance()
        {
            if (CgInstanceUtil.IsAlived(_appearance))
            {
                _appearance.Dispose();
            }
            _appearance = null;
        }
        /// <summary>
        /// Disposes only when IsAlived reports a live instance, then nulls the field in every case,
        /// so repeated calls do nothing further.
        /// </summary>
        private void DisposeCurrent()
        {
            if (CgInstanceUtil.IsAlived(_current))
            {
                _current.Dispose();
            }
            _current = null;
        }
        #endregion
    }
}
