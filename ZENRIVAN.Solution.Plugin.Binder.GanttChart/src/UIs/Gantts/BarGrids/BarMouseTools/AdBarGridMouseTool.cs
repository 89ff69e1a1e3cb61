/*
 * Base class for mouse tools that act on the bar grid of a Gantt chart. IsValidRequest admits only
 * requests whose executant is a grid panel and whose tool arguments are InBarGridMouseToolArgs.
 * GetArgument unpacks a request and records its panel in _gridPanel, which OwnerGanttChart then
 * uses to reach the chart, so OwnerGanttChart depends on GetArgument having run first.
 * MouseDownBegin uses that path to make the WBS body cell on the pressed bar's row active, keeping
 * the two grids in step. ExecuteAction forwards actions to the chart's form when that form can run
 * commands.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.Utils;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools
{
	///================================================================================================================
	/// <summary>
	///		ガントチャート部用のマウスツール抽象クラス の機能を提供します。
	/// </summary>
	///================================================================================================================
	public abstract class AdBarGridMouseTool : AgMouseTool
	{

		///============================================================================================================
		#region フィールド

		///----------------------------------------------------------------------
		///		グリッドパネル
		///----------------------------------------------------------------------
		private IgGridPanel				_gridPanel;

		#endregion


		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		protected AdBarGridMouseTool()
		{
			InitializeInstance();
		}


		///============================================================================================================
		///		クローズ
		///============================================================================================================
		~AdBarGridMouseTool()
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
			// TerminateInstance only clears the panel reference, and it runs on explicit disposal
			// alone.
			if( disposing )
			{
				TerminateInstance();
			}

			// 解放済みに設定
			base.DisposeCore( disposing );
		}


		#region プロパティ
			
		///====================================================================================================
		/// <summary>
		///		自分のガントチャートコントロール
		/// </summary>
		///<value>
		///		自分のガントチャートコントロール
		///</value>
		///============================================================================================================
		protected InGanttChart OwnerGanttChart
		{
			get
			{
				// The chart is found only through the panel recorded by the last GetArgument call.
				// Before any request is unpacked, or after TerminateInstance, there is no panel to
				// start from.
				InBarGrid	grid	= null;

				// グリッドパネルが生存しているかどうか
				if( CgInstanceUtil.IsAlived( _gridPanel ) )
				{

					// グリッドパネルが持つ自分のグリッド
					grid = _gridPanel.OwnerGrid as InBarGrid;
				}

				return grid.OwnerGanttChart;
			}
		}
		#endregion


		#region public メソッド
			
		/// ===============================================================================================================
		/// <summary>
		///		アクション targetに指定されているコマンドを実行します。
		/// </summary>
		///<param name="actions">
		///		EgActions を指定。
		///</param>
		/// ===============================================================================================================
		public override void ExecuteAction( EgActions actions )
		{

			// 自分のガントチャートコントロールのフォーム
			Form	form	= CgControlUtil.GetOwnerForm( this.OwnerGanttChart );

			// フォームがIgCommandExecutableを実装している場合
			IgCommandExecutable	commandExexutable = form as IgCommandExecutable;
			// If GetOwnerForm yields null, or yields a form that does not implement
			// IgCommandExecutable, nothing runs and the action is not executed.
			if( ! CgInstanceUtil.IsNull( commandExexutable ) )
			{
				// コマンド実行
				commandExexutable.ExecuteAction( actions );

			}

		}

		#endregion


		#region protected メソッド
	
		///====================================================================================================
		/// <summary>
		/// 指定されたマウスツール要求を処理できるかどうかを判定する。
		/// </summary>
		///<param name="mouseToolRequest">マウスツール要求</param>
		///<returns>
		///		true	: 処理できる
		///		false	: 処理できない
		///</returns>
		/// ===================================================================================================
		protected override bool IsValidRequest( IgMouseToolRequest mouseToolRequest )
		{
			// IgMouseToolの要求
			IgMouseToolRequest	request	= mouseToolRequest;

			// 親分での判定結果
			if( ! base.IsValidRequest( request ) )
			{
				// The base checks run first; the checks below only narrow what the base accepts.
				return false;
			}

			// ガントグリッド部のパネル要求実行か
			if( ! ( request.Executant is IgGridPanel ) )
			{
				// Any IgGridPanel passes here, but MouseDownBegin later acts only when the panel
				// is an IgBodyPanel.
				return false;
			}

			if( CgInstanceUtil.IsNull( request.MouseToolArgs ) )
			{
				return false;
			}

			// IgMouseToolの引数を受けて、
			// InBarGidMouseToolの引数よりバーグリッドからのマウスツール要求かを判定させる。
			if( ! ( request.MouseToolArgs is InBarGridMouseToolArgs) )
			{
				// Tool arguments of another type would leave GetArgument with a null
				// barGridMouseToolArgs, so they are rejected here.
				return false;
			}

			return true;
		}


		/// ===============================================================================================================
		/// <summary>
		/// アクティベートを先行する。
		/// </summary>
		///<param name="mouseToolRequest">マウスツール要求</param>
		/// ===============================================================================================================
		protected override void MouseDownBegin( IgMouseToolRequest mouseToolRequest )
		{
			IgMouseToolRequest	request	= mouseToolRequest;

			// マウスツール要求
			IgGridPanel								gridPanel				= null;
			MouseEventArgs							mouseEventArgs			= null;
			InBarGridMouseToolArgs					barMouseToolArgs		= null;

			// GetArgument also stores the panel in _gridPanel, which OwnerGanttChart reads below.
			GetArgument( request, ref gridPanel, ref mouseEventArgs, ref barMouseToolArgs );

			// グリッドパネルがボディ部で、セルが生存しているかどうか
			if( ( gridPanel is IgBodyPanel ) && ( CgInstanceUtil.IsAlived( barMouseToolArgs.Cell ) ) )
			{
				// セル位置
				int		row		= barMouseToolArgs.Cell.OwnerRow.Index;
				// The column is fixed at index 1 whatever was clicked; only the row is carried
				// over from the bar cell. For example, a press on a bar cell in row 4 activates
				// Rows[4].Cells[1] of the WBS body panel. The row index is used unchanged, so the
				// code relies on the WBS and bar bodies listing tasks in the same row order.
				int		column	= 1;

				// WBSグリッドのボディ部
				IgBodyPanel	panel = this.OwnerGanttChart.WbsGrid.BodyPanel;

				// セル位置からセルを取得
				IgCell		cell = panel.Rows[row].Cells[column];

				// WBSグリッドのボディ部にセルを起動させる。
				panel.ActiveCell = cell;

				// Redraws the WBS body panel so the newly active cell shows.
				panel.Redraw();
			}

		}


		/// ===============================================================================================================
		/// <summary>
		/// グリッドパネルとマウスイベントの引数、バーグリッドのマウスツール引数の取得を行います。
		/// </summary>
		///<param name="mouseToolRequest">マウスツール要求</param>
		///<param name="gridPanel">グリッドパネル</param>
		///<param name="mouseEventArgs">マウスイベント引数</param>
		///<param name="barGridMouseToolArgs">グリッドパネル部のマウスツール引数</param>
		/// ===============================================================================================================
		protected void GetArgument( IgMouseToolRequest mouseToolRequest, ref IgGridPanel gridPanel,
																		 ref MouseEventArgs mouseEventArgs,
																		 ref InBarGridMouseToolArgs barGridMouseToolArgs )
		{
			IgMouseToolRequest	request	= mouseToolRequest;

			// マウスツール要求
			gridPanel				= request.Executant as IgGridPanel;
			// This is the only place _gridPanel is given a panel. It stays set after the request,
			// so later reads of OwnerGanttChart, such as from ExecuteAction, use it.
			_gridPanel				= gridPanel;
			mouseEventArgs			= request.MouseArgs;
			// The as-casts leave gridPanel or barGridMouseToolArgs null when the request holds
			// other types; IsValidRequest refuses such requests.
			barGridMouseToolArgs	= request.MouseToolArgs as InBarGridMouseToolArgs;
		}
		#endregion


		#region private メソッド

		///============================================================================================================
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///============================================================================================================
		private void InitializeInstance()
		{
			// A new tool has no panel until GetArgument records one.
			_gridPanel	= null;
		}


		///============================================================================================================
		/// <summary>
		///		インスタンスを終了化します。
		/// </summary>
		///============================================================================================================
		private void TerminateInstance()
		{
			// Drops the panel reference, so the disposed tool no longer reaches the grid or chart
			// through it.
			_gridPanel	= null;
		}

		#endregion

	}
}
