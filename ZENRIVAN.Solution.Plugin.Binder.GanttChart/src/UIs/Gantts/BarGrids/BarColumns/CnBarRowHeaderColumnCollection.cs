/*
 * Holds the bar grid's row-header columns and finds one by date with a binary search over its
 * inner list.
 */
#region Using..

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
	using System;

	using ZENRIVAN.General.WinGridControl.Panels;
	using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
	using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
	using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

	[Serializable]
	public class CnBarRowHeaderColumnCollection : AgColumnCollection, InBarRowHeaderColumnCollection
	{
		#region フィールド

		/// <summary>
		/// The comparer is created once in InitializeInstance and reused by every FindByDateTime
		/// search.
		/// </summary>
		private CnBarRowHeaderColumnDateTimeComparer _dateTimeComparer;

		#endregion

		#region コンストラクタ / デストラクタ

		public CnBarRowHeaderColumnCollection()
		{
			InitializeInstance();
		}

		~CnBarRowHeaderColumnCollection()
		{
		}

		#endregion

		#region メソッド

		public InBarRowHeaderColumn FindByDateTime(DateTime dateTime)
		{
			Int32 index = Int32.MinValue;

			// A temporary column with only its DateTime set serves as the search key, and it is
			// disposed as soon as the search returns.
			using (InBarRowHeaderColumn barRowHeaderColumn = new CnBarRowHeaderColumn(null))
			{
				barRowHeaderColumn.DateTime = dateTime;
				// The binary search gives a meaningful answer only if the inner list is kept in
				// the order this comparer defines.
				index = this.InnerList.BinarySearch(barRowHeaderColumn, _dateTimeComparer);
			}

			// A negative result means no column compares equal to the date, so null is returned
			// instead of an index.
			if (index < 0)
				return null;

			return (InBarRowHeaderColumn)this[index];
		}

		#endregion

		#region メソッド / 処理

		/// <summary>
		/// (非公開) インスタンスの初期化を実行します。
		/// </summary>
		private void InitializeInstance()
		{
			_dateTimeComparer = new CnBarRowHeaderColumnDateTimeComparer();
		}

		#endregion
	}
}
