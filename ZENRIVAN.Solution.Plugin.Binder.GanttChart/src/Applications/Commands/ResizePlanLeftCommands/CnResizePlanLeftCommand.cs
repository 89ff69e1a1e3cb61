/*
 * Applies a left-edge resize of a plan bar dragged with the mouse, with undo and redo. The mouse
 * tool gives the cell where the drag began, the cell where it ended and the plan under the press.
 * The column difference between the two cells is the shift in date columns. RunExecutionCore
 * snapshots the document's current state, tries the resize and, on success, snapshots the new
 * state. Undo and redo put a clone of the matching snapshot into the document and redraw the bar
 * body panel.
 */
using ZENRIVAN.General.ComFramework;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanLeftMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using System;
using System.Windows.Forms;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanLeftCommands
{
	/// <summary>
		/// 計画幅変更(左) コマンドです。
		/// </summary>
		public class CnResizePlanLeftCommand : AcCommand
		{
			#region フィールド
			/// <summary>
			/// {0} is the 1-based row of the pressed cell, so a drag starting in row index 4 reads
			/// "No.5".
			/// </summary>
			private const string _FORMAT_UNDOREDO = "\"No.{0}\" 計画幅変更";
			#endregion
	
			#region コンストラクタ・デストラクタ
			/// <summary>
			/// 指定値で初期化します。
			/// </summary>
			public CnResizePlanLeftCommand() : base()
			{
				this.InitializeInstance();
			}
	
			/// <summary>
			/// ファイナライズです。
			/// </summary>
			~CnResizePlanLeftCommand()
			{
				this.Dispose(false);
			}
	
			/// <summary>
			/// 現在のインスタンスを解放します。
			/// </summary>
			/// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true。アンマネージ リソースだけを解放する場合は false。</param>
			protected override void DisposeCore(bool disposing)
			{
				if (disposing)
				{
					this.TerminateInstance();
				}
				base.DisposeCore(disposing);
			}
			#endregion
	
			#region プロパティ(private)
			/// <summary>
			/// 実行者の取得／設定プロパティです。
			/// </summary>
			private InGanttChart Executant
			{
				get
				{
					return (InGanttChart)this.CommandRequest.Executant;
				}
			}
	
			/// <summary>
			/// バー グリッドの取得／設定プロパティです。
			/// </summary>
			private InBarGrid BarGrid
			{
				get
				{
					return this.Executant.BarGrid;
				}
			}
	
			/// <summary>
			/// 実行者の親フォームの取得／設定プロパティです。
			/// </summary>
			private Form ExecutantOwnerForm
			{
				get
				{
					return this.Executant.OwnerMdiChildForm.AsForm;
				}
			}
	
			/// <summary>
			/// 現在のガントチャート情報の取得／設定プロパティです。
			/// </summary>
			private InCurrent Current
			{
				get
				{
					return this.Document.Current;
				}
			}
	
			/// <summary>
			/// ドキュメントの取得／設定プロパティです。
			/// </summary>
			private InGanttChartDocument Document
			{
				get
				{
					return (InGanttChartDocument)((IgCommandDocumentArgs)this.CommandRequest.CommandArgs).Document;
				}
			}
	
			/// <summary>
			/// 保存情報の取得／設定プロパティです。
			/// </summary>
			private InResizePlanLeftStored Stored
			{
				get
				{
					return (InResizePlanLeftStored)this.UndoRedoStored;
				}
			}
			
			/// <summary>
			/// マウス ツールの取得／設定プロパティです。
			/// </summary>
			private InResizePlanLeftMouseTool MouseTool
			{
				get
				{
					return (InResizePlanLeftMouseTool)((IgCommandMouseToolArgs)this.CommandRequest.CommandArgs).MouseTool;
				}
			}
			#endregion
	
			#region メソッド(protected)
			/// <summary>
			/// コマンドを実行します。
			/// </summary>
			protected override void RunExecutionCore()
			{
				//Undo,Redoの画面保存用に行番号を渡す
				int updatedNumber = this.MouseTool.DownCell.OwnerRow.Index + 1;
	
				// The old state must be captured before Resize, which moves plans and changes the
				// start date in place.
				this.StoreByOld();
				//Undo,Redoの画面表示用文言の設定
				this.UndoRedoText = String.Format(_FORMAT_UNDOREDO, updatedNumber);
	
				#region 実計画フラグ判定
				bool canExecute = this.Resize();
				if (canExecute)
				{
					this.StoreByNew();
					return;
				}
				// A rejected or zero-width drag gives a Canceled result, so the stored snapshots are
				// not used.
				this.CommandResult = EgCommandResult.Canceled;
				#endregion
			}
			/// <summary>
			/// コマンドを元に戻します。
			/// </summary>
			protected override void RunUndoCore()
			{
				// A clone of the old snapshot is handed to the document, keeping the stored
				// snapshot for further undo and redo. Only the bar body panel is redrawn.
				this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));
				this.BarGrid.BodyPanel.Redraw();
			}
			/// <summary>
			/// コマンドをやり直します。
			/// </summary>
			protected override void RunRedoCore()
			{
				this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));
				this.BarGrid.BodyPanel.Redraw();
			}
			#endregion
	
			#region メソッド(private)
			/// <summary>
			/// インスタンスの諸変数を初期化します。
			/// </summary>
			private void InitializeInstance()
			{
				this.UseWaitCursor = false;
				this.CanUndoRedo = true;
				this.UndoRedoStored = new CnResizePlanLeftStored();
			}
	
			/// <summary>
			/// インスタンスの諸変数を解放します。
			/// </summary>
			private void TerminateInstance()
			{
			}
	
			/// <summary>
			/// 幅を変更します。
			/// </summary>
			/// <returns>変更した場合は true。そうでない場合は false。</returns>
			private bool Resize()
			{
				#region 引数
				InBarBodyCell downCell = this.MouseTool.DownCell;
				InBarBodyCell upCell = this.MouseTool.UpCell;
				InPlan firstSelectionPlan = this.MouseTool.DownPlan;
				#endregion
	
				#region ローカル変数
				int barDateColumnCount = firstSelectionPlan.EndDateCell.OwnerColumn.Index;
	
				int dateColumnIndex = downCell.OwnerColumn.Index;
				int upDateColumnIndex = upCell.OwnerColumn.Index;
				// A positive delta is a drag to the right and a negative one a drag to the left.
				// Pressing in column 5 and releasing in column 3 gives -2.
				int deltaColumnIndex = upDateColumnIndex - dateColumnIndex;
				bool executed = false;
				#endregion
	
				// The drag may end at most on the plan's end-date column. Ending further right, or
				// in the column where it began, changes nothing and returns false.
				if (upDateColumnIndex <= barDateColumnCount && deltaColumnIndex != 0)
				{
					#region 計画移動
					// Current supplies the linked plans. The shift is applied only when all of
					// them can move by delta, checked leftward or rightward according to its sign.
					var plans = this.Current.GetSourceLinkedPlansOnlySource(firstSelectionPlan);
					if (deltaColumnIndex < 0)
					{
						#region ひとつでももと計画日付の左がマイナスになったらだめ
						executed = this.Current.CanMoveLeftPlans(plans, deltaColumnIndex);
						#endregion
					}
					else
					{
						#region ひとつでも最大計画日付を超えてかえってきたらだめ
						executed = this.Current.CanMoveRightPlans(plans, deltaColumnIndex);
						#endregion
					}
				
					if (executed)
					{
						// MovePlans shifts the linked plans, and Resize(delta) then moves the
						// pressed plan's start date by the same delta.
						this.Current.MovePlans(plans, deltaColumnIndex);
						this.Resize(deltaColumnIndex);
	
						//行グループ計算
						int rowIndex = firstSelectionPlan.OwnerBar.OwnerTask.Index;
						// Parent groups are recomputed for the pressed plan's row and then for the
						// row of each linked plan, so the same row may be computed more than once.
						this.Current.CalculateParentGroups(rowIndex);
	
						foreach (var otherPlan in plans)
						{
							rowIndex = otherPlan.OwnerBar.OwnerTask.Index;
							this.Current.CalculateParentGroups(rowIndex);
						}
					}
					plans.Clear();
					#endregion
				}
				return executed;
			}
	
			/// <summary>
			/// 現在の計画に対して日付差分を加えた移動をおこないます。
			/// </summary>
			/// <param name="delta">日付の差分です。</param>
			private void Resize(int delta)
			{
				InPlan downPlan = this.MouseTool.DownPlan;
				EnDisplayMode displayMode = this.Document.Appearance.DisplayMode;
	
				#region 表示モードに応じてセルの移動処理を変更
				switch (displayMode)
				{
					#region 日表示
					// Only the Day display mode has a case. There the start date moves by delta
					// days, so a delta of -2 moves it two days earlier.
					case EnDisplayMode.Day:
						{
							downPlan.StartDate = downPlan.StartDate.AddDays(delta);
						}
						break;
						#endregion
	
				}
				#endregion
	
			}
	
			/// <summary>
			/// 保存情報に旧オブジェクトを格納します。
			/// </summary>
			private void StoreByOld()
			{
				// Current is cloned against the document, so this snapshot is a separate object
				// from the state that Resize then changes.
				this.Stored.OldCurrent = this.Document.Current.Clone(this.Document);
			}
	
			/// <summary>
			/// 保存情報に新オブジェクトを格納します。
			/// </summary>
			private void StoreByNew()
			{
				this.Stored.NewCurrent = this.Document.Current.Clone(this.Document);
			}
			#endregion
		}
	}
