/*
 * Defines the columns of the bar grid. The abstract AnBarColumn makes each column built for an
 * owner panel fixed in width and not selectable. It also gives derived types a copy constructor
 * for cloning. CnBarColumnHeaderColumn is the concrete column owned by a bar column header panel,
 * and its Clone copies itself through the chain of copy constructors. Both types use the same
 * disposal pattern: the finalizer calls Dispose(false), DisposeCore runs the terminate hook only
 * when disposing, and the base always runs last.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    [Serializable]
	public abstract class AnBarColumn : AgColumn, InBarColumn
	{
		protected AnBarColumn(IgGridPanel ownerGridPanel)
			: base(ownerGridPanel)
		{
			InitializeInstance();
		}

		protected AnBarColumn(AnBarColumn source)
			: base(source)
		{
			CloneInstance(source);
		}

		~AnBarColumn()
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

		#region 초기화 / 정리

		private void InitializeInstance()
		{
			// These flags are set only in the owner-panel constructor. The copy constructor path
			// does not call this method.
			CanResize = false;
			CanSelect = false;
		}

		private void CloneInstance(AnBarColumn source)
		{
		}

		private void TerminateInstance()
		{
		}
		#endregion
	}

	[Serializable]
    public class CnBarColumnHeaderColumn : AnBarColumn, InBarColumnHeaderColumn
    {
        public CnBarColumnHeaderColumn(InBarColumnHeaderPanel ownerBarColumnHeaderPanel)
			: base(ownerBarColumnHeaderPanel)
        {
            InitializeInstance();
        }

        protected CnBarColumnHeaderColumn(CnBarColumnHeaderColumn source)
			: base(source)
        {
            CloneInstance(source);
        }

        ~CnBarColumnHeaderColumn()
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

        /// <summary>
        /// Uses the protected copy constructor, which passes this instance to the base copy
        /// constructor and then runs CloneInstance. CloneInstance is empty, so nothing beyond what
        /// the base copies is carried over.
        /// </summary>
        public override object Clone()
        {
            return new CnBarColumnHeaderColumn(this);
        }

        #region 초기화 / 정리

        private void InitializeInstance()
        {
        }

        private void CloneInstance(CnBarColumnHeaderColumn source)
        {
        }

        private void TerminateInstance()
        {
        }
        #endregion
    }
}
