/*
 * Holds copied tasks for the clipboard: their appearance, a task count, and arrays of WBS body
 * rows, bar body rows and tasks. Each reference setter disposes whatever it held before and then
 * stores the new value, so the objects assigned here are owned by this instance and are disposed
 * when replaced. Before any assignment, every field is null and the count is zero.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Clipboards;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using System;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands
{
	/// <summary>
	/// タスクのコピークラスです。
	/// </summary>
	[Serializable]
	public class CnTaskCopied : AgClipboardCopied, InTaskCopied
	{
		private InAppearance _appearance;
		private int _taskCount;
		private InWbsBodyRow[] _wbsBodyRows;
		private InBarBodyRow[] _barBodyRows;
		private InTask[] _tasks;

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public CnTaskCopied()
		{
			InitializeInstance();
		}

		/// <summary>
		/// インスタンスを消滅します。
		/// </summary>
		~CnTaskCopied()
		{
		}

		/// <summary>
		/// 外観情報を取得、または設定します。
		/// </summary>
		public InAppearance Appearance
		{
			get
			{
				return _appearance;
			}
			set
			{
				// The new value is kept in a local, because DisposeAppearance sets the field to
				// null before the value is stored.
				InAppearance e = value;
				DisposeAppearance();
				_appearance = e;
			}
		}

		/// <summary>
		/// コピーしたタスクの数を取得、または設定します。
		/// </summary>
		public int TaskCount
		{
			get
			{
				return _taskCount;
			}
			set
			{
				int e = value;

				// The field is assigned only when the count differs; an equal value leaves it
				// untouched.
				if (e != _taskCount)
				{
					_taskCount = e;
				}
			}
		}

		/// <summary>
		/// ワーク行配列情報を取得、または設定します。
		/// </summary>
		public InWbsBodyRow[] WbsBodyRows
		{
			get
			{
				return _wbsBodyRows;
			}
			set
			{
				InWbsBodyRow[] e = value;
				// Every element of the previous array is disposed before the new array is stored;
				// assigning null only clears the field.
				DisposeWbsBodyRows();
				_wbsBodyRows = e;
			}
		}

		/// <summary>
		/// バー行配列情報を取得、または設定します。
		/// </summary>
		public InBarBodyRow[] BarBodyRows
		{
			get
			{
				return _barBodyRows;
			}
			set
			{
				InBarBodyRow[] e = value;
				DisposeBarBodyRows();
				_barBodyRows = e;
			}
		}

		/// <summary>
		/// タスク配列を取得、設定します。
		/// </summary>
		public InTask[] Tasks
		{
			get
			{
				return _tasks;
			}
			set
			{
				InTask[] e = value;
				DisposeTasks();
				_tasks = e;
			}
		}

		private void InitializeInstance()
		{
			_appearance = null;
			_taskCount = 0;
			_wbsBodyRows = null;
			_barBodyRows = null;
			_tasks = null;
		}

		private void DisposeAppearance()
		{
			// The appearance is disposed only when IsAlived reports it alive, but the field is
			// reset to null either way.
			if (CgInstanceUtil.IsAlived(_appearance))
			{
				_appearance.Dispose();
			}

			_appearance = null;
		}

		private void DisposeWbsBodyRows()
		{
			if (!(CgInstanceUtil.IsNull(_wbsBodyRows)))
			{
				// Each element is disposed and its slot set to null, then the array reference
				// itself is dropped.
				for (int e = 0; e < _wbsBodyRows.Length; e++)
				{
					_wbsBodyRows[e].Dispose();
					_wbsBodyRows[e] = null;
				}

				_wbsBodyRows = null;
			}
		}

		private void DisposeBarBodyRows()
		{
			if (!(CgInstanceUtil.IsNull(_barBodyRows)))
			{
				for (int e = 0; e < _barBodyRows.Length; e++)
				{
					_barBodyRows[e].Dispose();
					_barBodyRows[e] = null;
				}

				_barBodyRows = null;
			}
		}

		private void DisposeTasks()
		{
			if (!(CgInstanceUtil.IsNull(_tasks)))
			{
				for (int e = 0; e < _tasks.Length; e++)
				{
					_tasks[e].Dispose();
					_tasks[e] = null;
				}

				_tasks = null;
			}
		}
	}
}
