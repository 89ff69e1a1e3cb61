/*
 * Holds what a task removal needs for undo and redo, on top of the AnCurrentStored base. It stores
 * the starting task index, the number of removed tasks, and the WBS and bar body rows of those
 * tasks. The two row arrays are owned here. Assigning a new array through WbsBodyRows or
 * BarBodyRows first disposes every row of the previous array and drops it, and an explicit Dispose
 * does the same for both arrays through TerminateInstance. With disposing false, as the finalizer
 * passes, DisposeCore skips that step, so rows are released only by a setter or an explicit
 * Dispose.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.General.ComFramework.Utils;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveTaskCommands
{
	///================================================================================================================
	/// <summary>
	///		タスク削除の格納庫クラス機能を提供します。
	/// </summary>
	///================================================================================================================
	public class CnRemoveTaskStored : AnCurrentStored, InRemoveTaskStored
	{
		///============================================================================================================
		#region フィールド

		///----------------------------------------------------------------------
		///		削除タスク開始Index
		///----------------------------------------------------------------------
		private int _startTaskIndex;


		///----------------------------------------------------------------------
		///		削除タスク数
		///----------------------------------------------------------------------
		private int _taskCount;


		///----------------------------------------------------------------------
		///		削除タスクセットWBS行 配列
		///----------------------------------------------------------------------
		private InWbsBodyRow[] _wbsBodyRows;


		///----------------------------------------------------------------------
		///		削除タスクセットバー行 配列
		///----------------------------------------------------------------------
		private InBarBodyRow[] _barBodyRows;

		#endregion


		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		public CnRemoveTaskStored()
		{
			// A new store starts with index 0, count 0 and no row arrays.
			InitializeInstance();
		}


		///============================================================================================================
		///		クローズ
		///============================================================================================================
		~CnRemoveTaskStored()
		{
			// リソースの解放
			this.Dispose( false );
		}


		///============================================================================================================
		/// <summary>
		///		リソースを解放する。
		/// </summary>
		///<param name="disposing">
		///		リソースを解放する場合はtrue、解放しない場合はfalse
		///</param>
		///============================================================================================================
		protected override void DisposeCore( bool disposing )
		{
			if( disposing )
			{
				// Only an explicit dispose disposes the held rows; the finalizer path leaves them
				// to their own finalization.
				TerminateInstance();
			}

			// 解放済みに設定
			base.DisposeCore( disposing );
		}


		#region プロパティ

		///============================================================================================================
		/// <summary>
		///		削除タスク開始Index
		///</summary>
		///<value>
		///		削除タスク開始Index
		///</value>
		///============================================================================================================
		public int StartTaskIndex
		{
			get
			{
				return _startTaskIndex;
			}
			set
			{
				// The inequality test only skips a redundant write, so the stored value ends the
				// same either way.
				if( value != _startTaskIndex )
				{
					_startTaskIndex = value;
				}	
			}
		}


		///============================================================================================================
		/// <summary>
		///		削除タスク数
		///</summary>
		///<value>
		///		削除タスク数
		///</value>
		///============================================================================================================
		public int TaskCount
		{
			get
			{
				return _taskCount;
			}
			set
			{
				// As with StartTaskIndex, any int is accepted unchecked, including 0 or a negative
				// count.
				if( value != _taskCount )
				{
					_taskCount = value;
				}	
			}
		}


		///============================================================================================================
		/// <summary>
		///		削除タスクセットWBS行 配列
		///</summary>
		///<value>
		///		削除タスクセットWBS行 配列
		///</value>
		///============================================================================================================
		public InWbsBodyRow[] WbsBodyRows
		{
			get
			{
				return _wbsBodyRows;
			}
			set
			{
				// The incoming array is kept in a local because DisposeWbsBodyRows clears the
				// field. The old rows are disposed before the new array is stored, so a caller
				// must not keep using rows from an array it has replaced. Assigning null just
				// disposes the current rows and leaves the field null.
				InWbsBodyRow[]	wbsBodyRows = value;

				// 既存インスタンス破棄
				DisposeWbsBodyRows();

				_wbsBodyRows = wbsBodyRows;
			}
		}


		///============================================================================================================
		/// <summary>
		///		削除タスクセットバー行 配列
		///</summary>
		///<value>
		///		削除タスクセットバー行 配列
		///</value>
		///============================================================================================================
		public InBarBodyRow[] BarBodyRows
		{
			get
			{
				return _barBodyRows;
			}
			set
			{
				// Follows the same replacement rule as WbsBodyRows. Assigning an array disposes
				// the rows of the previous bar array first, and assigning null leaves no bar rows.
				InBarBodyRow[]	barBodyRows = value;

				// 既存インスタンス破棄
				DisposeBarBodyRows();

				_barBodyRows = barBodyRows;
			}
		}
		#endregion


		#region private メソッド

		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		private void InitializeInstance()
		{
			// A null array is what the dispose helpers test for, so a fresh store has nothing to
			// release.
			_startTaskIndex	= 0;
			_taskCount		= 0;
			_wbsBodyRows	= null;
			_barBodyRows	= null;
		}


		///============================================================================================================
		/// <summary>
		///		インスタンスを終了化します。
		/// </summary>
		///============================================================================================================
		private void TerminateInstance()
		{
			// The WBS rows are released before the bar rows. Each helper sets its field to null,
			// so running the helpers again finds nothing to release.
			DisposeWbsBodyRows();
			DisposeBarBodyRows();
		}


		///============================================================================================================
		/// <summary>
		///		WBSタスク配列を破棄する。
		/// </summary>
		///============================================================================================================
		private void DisposeWbsBodyRows()
		{
			// Each row is disposed and its slot cleared before the field itself is dropped. For a
			// three-element array, rows 0, 1 and 2 are disposed in order and then _wbsBodyRows
			// becomes null.
			if( ! CgInstanceUtil.IsNull( _wbsBodyRows ) )
			{
				int		taskCount	= _wbsBodyRows.Length;

				for( int i = 0; i < taskCount; i++ )
				{
					_wbsBodyRows[i].Dispose();
					_wbsBodyRows[i] = null;

				}

				_wbsBodyRows = null;

			}

		}


		///============================================================================================================
		/// <summary>
		///		バータスク配列を破棄する。
		/// </summary>
		///============================================================================================================
		private void DisposeBarBodyRows()
		{
			// Mirrors DisposeWbsBodyRows for the bar rows, disposing and clearing each slot in
			// index order before dropping the array.
			if( ! CgInstanceUtil.IsNull( _barBodyRows ) )
			{
				int		taskCount	= _barBodyRows.Length;

				for( int i = 0; i < taskCount; i++ )
				{
					_barBodyRows[i].Dispose();
					_barBodyRows[i] = null;

				}

				_barBodyRows = null;

			}

		}

		#endregion
	}
}
