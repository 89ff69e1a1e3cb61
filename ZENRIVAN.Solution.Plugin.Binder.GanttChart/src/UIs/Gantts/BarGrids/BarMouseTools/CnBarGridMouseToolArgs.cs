/*
 * Carries the context of a bar-grid mouse action. The base args receive the bar cell, and this
 * class adds the bar mode, an optional plan and an optional context menu. The shorter constructors
 * chain down to the four-argument one, passing null for whatever they omit, so consumers must
 * expect a null Plan or ContextMenuStrip. Values are set once during construction and exposed only
 * through read-only properties.
 */
using System.Windows.Forms;

using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools
{
    public class CnBarGridMouseToolArgs : AgGridMouseToolArgs, InBarGridMouseToolArgs
    {
        #region Member Variables

        private EnBarMode _barMode;

        private InPlan _plan;

        private ContextMenuStrip _contextMenuStrip;

        #endregion

        #region CnBarGridMouseToolArgs member methods

        /// <summary>
        /// CnBarGridMouseToolArgs을 초기화 한다.
        /// </summary>
        public CnBarGridMouseToolArgs(InBarCell barCell, EnBarMode barMode) : this(barCell, barMode, null)
        {
        }

        /// <summary>
        /// Chains to the full constructor with a null context menu; the two-argument form also
        /// passes a null plan.
        /// </summary>
        public CnBarGridMouseToolArgs(InBarCell barCell, EnBarMode barMode, InPlan plan) : this(barCell, barMode, plan, null)
        {

        }

        /// <summary>
        /// base(barCell) hands the cell to AgGridMouseToolArgs first, then InitializeInstance
        /// stores the remaining three values.
        /// </summary>
        public CnBarGridMouseToolArgs(InBarCell barCell, EnBarMode barMode, InPlan plan, ContextMenuStrip contextMenuStrip)
            : base(barCell)
        {
            this.InitializeInstance(barMode, plan, contextMenuStrip);
        }

        /// <summary>
        /// 소멸자.
        /// </summary>
        ~CnBarGridMouseToolArgs()
        {
        }

        /// <summary>
        /// BarMode를 조회한다.
        /// </summary>
        public EnBarMode BarMode
        {
            get
            {
                return _barMode;
            }
        }

        /// <summary>
        /// 유효한 PlanMode 여부를 조회한다.
        /// </summary>
        public bool IsPlanMode
        {
            // Plain equality test on the stored mode; with IsProgressMode, at most one of the two
            // is true, and both are false for any other EnBarMode value.
            get
            {
                return (_barMode == EnBarMode.Plan);
            }
        }

        /// <summary>
        /// 유효한 ProgressMode 여부를 조회한다.
        /// </summary>
        public bool IsProgressMode
        {
            get
            {
                return (_barMode == EnBarMode.Progress);
            }
        }

        /// <summary>
        /// Plan을 조회한다.
        /// </summary>
        public InPlan Plan
        {
            get
            {
                // Null when built through the two-argument constructor.
                return _plan;
            }
        }

        /// <summary>
        /// ContextMenuStrip를 조회한다.
        /// </summary>
        public ContextMenuStrip ContextMenuStrip
        {
            get
            {
                // Null when built through the two- or three-argument constructor.
                return _contextMenuStrip;
            }
        }

        #region InitializeInstance/CloneInstance/TerminateInstance

        /// <summary>
        /// CnBarGridMouseToolArgs을 초기화 한다.
        /// </summary>
        private void InitializeInstance(EnBarMode barMode, InPlan plan, ContextMenuStrip contextMenuStrip)
        {
            _barMode = barMode;
            _plan = plan;
            _contextMenuStrip = contextMenuStrip;
        }

        #endregion

        #endregion
    }
}
