/*
 * A column collection for the bar side of the Gantt chart that adds no behaviour to
 * AgColumnCollection beyond taking on InBarColumnCollection. It is marked Serializable, and its
 * constructor runs only an empty InitializeInstance.
 */
using System;

using ZENRIVAN.General.WinGridControl.RowColumns.Columns;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
	///================================================================================
	///		ガントチャート部列コレクションクラス
	///================================================================================
	[ Serializable ]
	public class CnBarColumnCollection	: AgColumnCollection, InBarColumnCollection

	{
		///----------------------------------------------------------------------
		///		インスタンスを初期化します。
		///----------------------------------------------------------------------
		public CnBarColumnCollection()
		{
			// Nothing is set up here; all column handling is inherited.
			InitializeInstance();
		}

		///----------------------------------------------------------------------
		///		クローズ
		///----------------------------------------------------------------------
		~CnBarColumnCollection()
		{
		}


		///----------------------------------------------------------------------
		///		インスタンスを初期化します。
		///----------------------------------------------------------------------
		private void InitializeInstance()
		{
		}
	}
}
