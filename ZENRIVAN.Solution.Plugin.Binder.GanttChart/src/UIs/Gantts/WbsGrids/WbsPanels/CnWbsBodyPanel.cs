/*
 * Implements the body panel of the WBS grid in a Gantt chart: it supplies its own row, column and
 * collection types, a right-click menu, mouse tool builders and print drawing. Menu clicks pass
 * the clicked item's Name as a command key, and ExecuteCommandCore maps each key to one task
 * command. That switch also accepts the keys of main-menu items and of the bar-body context menu.
 * Each command runs through CgCommandManager.Global with a request from CreateCommandRequest,
 * which binds the command type to the owner grid's document. Before a mouse tool request is built,
 * UpdateWbsBodyContextItems recomputes which menu items are enabled, using the active cell and the
 * owner Gantt chart's flags. The constructor sets the row selection mode first and then builds the
 * menu, which the components container owns and Dispose releases.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Applications.Clipboards;
using ZENRIVAN.General.WinFramework.Applications.Strips;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Prints;

using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;


using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.WbsBodyCellMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.ExpandTaskMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CutTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CopyTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.PasteTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.InsertTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DownLevelTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.UpLevelTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MilestoneCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveLinkCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPlanCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanLineColorCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanFillColorCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressLineColorCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressFillColorCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressRateColorCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;



namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels
{
	//========================================================================
	/// <summary>
	/// ＷＢＳ本体用パネルの既定実装クラスです。
	/// </summary>
	/// <remarks>
	/// このクラスの機能は、<see cref="InWbsBodyPanel"/> で確認できます。
	/// 継承する場合は、 <see cref="CgGridPanel"/> よりもこのクラスを継承します。
	/// </remarks>
	//========================================================================
	public class CnWbsBodyPanel
		: CgBodyPanel, InWbsBodyPanel
	{

		//========================================================================
		// 定数・定義

		/// <summary>
		/// 行選択モードの既定値を表わします。
		/// </summary>
		private const EgSelectionMode _DEFAULT_SELECTION_MODE = EgSelectionMode.Row;


		//========================================================================
		// メンバ変数

		/// <summary>
		/// コンポーネントを格納するコンテナを格納・取得します。
		/// </summary>
		private IContainer components;
		/// <summary>
		/// ＷＢＳ本体行エリア上で右クリックした場合に表示するコンテキストメニュー用コンテナを格納・取得します。
		/// </summary>
		private ContextMenuStrip _cmsWbsBody;
		/// <summary>
		/// コンテキストメニュー
		/// タスクの切り取りコマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyCut;
		/// <summary>
		/// コンテキストメニュー
		/// タスクの複写コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyCopy;
		/// <summary>
		/// コンテキストメニュー
		/// タスクの貼り付けコマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyPaste;
		/// <summary>
		/// コンテキストメニュー
		/// リンク削除コマンドを表わす区切り線を格納・取得します。
		/// </summary>
		private ToolStripSeparator _tssContextWbsBodySeparator3;
		/// <summary>
		/// コンテキストメニュー
		/// タスク追加コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyAddTask;
		/// <summary>
		/// コンテキストメニュー
		/// タスク挿入コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyInsertTask;
		/// <summary>
		/// コンテキストメニュー
		/// タスク削除コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyRemoveTask;
		/// <summary>
		/// コンテキストメニュー
		/// タスクレベル上げコマンドを表わす区切り線を格納・取得します。
		/// </summary>
		private ToolStripSeparator _tssContextWbsBodySeparator1;
		/// <summary>
		/// コンテキストメニュー
		/// タスクレベル上げコマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyUpLevel;
		/// <summary>
		/// コンテキストメニュー
		/// タスクレベル下げコマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyDownLevel;
		/// <summary>
		/// コンテキストメニュー
		/// マイルストーンコマンドを表わす区切り線を格納・取得します。
		/// </summary>
		private ToolStripSeparator _tssContextWbsBodySeparator2;
		/// <summary>
		/// コンテキストメニュー
		/// リンク削除コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyRemoveLink;
		/// <summary>
		/// コンテキストメニュー
		/// マイルストーンコマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyMilestone;
		/// <summary>
		/// コンテキストメニュー
		/// 計画先頭表示コマンドを表わす区切り線を格納・取得します。
		/// </summary>
		private ToolStripSeparator _tssContextWbsBodySeparator4;
		/// <summary>
		/// コンテキストメニュー
		/// 計画先頭表示コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyDisplayPlan;
		/// <summary>
		/// コンテキストメニュー
		/// 切り取りコマンドを表わす区切り線を格納・取得します。
		/// </summary>
		private ToolStripSeparator _tssContextWbsBodySeparator6;
		/// <summary>
		/// コンテキストメニュー
		/// 全計画移動コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyMoveAllPlan;
		/// <summary>
		/// コンテキストメニュー
		/// 色変更コマンドを表わす区切り線を格納・取得します。
		/// </summary>
		private ToolStripSeparator _tssContextWbsBodySeparator5;
		/// <summary>
		/// コンテキストメニュー
		/// 色変更コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyColorChange;
		/// <summary>
		/// コンテキストメニュー
		/// 計画外枠色変更コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyColorPlanLine;
		/// <summary>
		/// コンテキストメニュー
		/// 計画内部色変更コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyColorPlanFill;
		/// <summary>
		/// コンテキストメニュー
		/// 進捗外枠色変更コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyColorProgressLine;
		/// <summary>
		/// コンテキストメニュー
		/// 進捗内部色変更コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyColorProgressFill;
		/// <summary>
		/// コンテキストメニュー
		/// 進捗率文字色変更コマンドを表わす項目を格納・取得します。
		/// </summary>
		private ToolStripMenuItem _tsmiContextWbsBodyColorProgressRate;


		//========================================================================
		// 構築／消滅

		//------------------------------------------------------------------------
		/// <summary>
		/// 機能クラスの新しいインスタンスを生成します。
		/// </summary>
		//------------------------------------------------------------------------
		public CnWbsBodyPanel()
		{
			// Runs first, so SelectionMode already holds the row default by the time the menu
			// components are created.
			this.InitializeInstance();

			// Creates the context menu and its items and wires every clickable item to
			// _cmsMenuItem_Click. After this the menu fields are non-null, which
			// UpdateWbsBodyContextItems and CreateMouseToolRequest rely on when they read them.
			this.InitializeComponent();
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// 機能クラスのインスタンスを破棄します。
		/// </summary>
		//------------------------------------------------------------------------
		~CnWbsBodyPanel()
		{
			// Finalizer path. With false, the DisposeCore override here skips TerminateInstance
			// and the Dispose override skips the components container, so neither reaches other
			// managed objects during finalization.
			this.Dispose( false );
		}


		#region IDisposable メンバ

		//========================================================================
		/// <summary>
		/// インスタンスによって使用されているすべてのリソースを、
		/// 必要に応じて解放します。
		/// </summary>
		/// <param name="disposing">
		/// マネージ・アンマネージのいずれかのリソースを解放する場合は true。
		/// アンマネージ・リソースだけを解放する場合は false。
		/// </param>
		//========================================================================
		protected override void DisposeCore( bool disposing )
		{
			// マネージ リソースの解放
			if ( disposing == true )
			{
				// Runs only on explicit disposal. TerminateInstance has an empty body, so this
				// call is the place to release any managed state the panel comes to own.
				this.TerminateInstance();
			}

			// The base release runs after this panel's own step, for both values of disposing.
			base.DisposeCore( disposing );
		}

		//========================================================================
		/// <summary>
		/// 使用中のコンポーネントを解放します。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースを解放する場合は true。それ以外は false。
		/// </param>
		//========================================================================
		protected override void Dispose( bool disposing )
		{
			// The container is created in InitializeComponent, and _cmsWbsBody is constructed with
			// it, so the container holds the menu strip. The null check covers a container that
			// was never created.
			if ( disposing && ( this.components != null ) )
			{
				// Disposing the container disposes the components it holds, which includes the
				// context menu strip _cmsWbsBody.
				this.components.Dispose();
			}

			// Always forwards to the base, whether or not the container existed.
			base.Dispose( disposing );
		}

		#endregion


		//========================================================================
		// プロパティ

		//------------------------------------------------------------------------
		/// <summary>
		/// 表示グリッドを表わすインスタンスを取得します。
		/// </summary>
		//------------------------------------------------------------------------
		private InWbsGrid OwnerGrid
		{
			// Casts the base owner to InWbsGrid. If the panel sits in a grid of another type, the
			// cast throws InvalidCastException on first use, for example from Document,
			// UpdateWbsBodyContextItems or the print path.
			get { return (InWbsGrid)base.OwnerGrid; }
		}

		//========================================================================
		/// <summary>
		/// ドキュメントを取得します。
		/// </summary>
		//========================================================================
		private Applications.Documents.InGanttChartDocument Document
		{
			// Read anew each time a command request is built, so a request targets the document
			// the owner grid holds at that moment.
			get { return OwnerGrid.Document; }
		}


		//========================================================================
		// 関数

		//------------------------------------------------------------------------
		/// <summary>
		/// メニューを選択した場合の処理を行ないます。
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		//------------------------------------------------------------------------
		private void _cmsMenuItem_Click( object sender, EventArgs e )
		{
			// Every Click handler wired in InitializeComponent sits on a ToolStripMenuItem, so the
			// cast gives a non-null item for those senders. The color parent item has no handler
			// and never reaches here.
			var item = sender as ToolStripItem;
			// The item's Name is passed as the command key. Each clickable item's Name matches a
			// case label in ExecuteCommandCore, so renaming an item in InitializeComponent also
			// requires updating that switch.
			this.ExecuteCommand( item.Name );
		}

		#region 関数 -> CgCommandExecutablePanel.(overrideables)

		//========================================================================
		/// <summary>
		/// コマンドを実行します。
		/// </summary>
		/// <param name="key">機能部品格納リソースのキー</param>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		protected override EgActions ExecuteCommandCore( string key )
		{
			// None is the result for any key not listed below. The default branch only logs the
			// key and runs no command.
			EgActions ret = EgActions.None;
			// Each branch groups the keys of equivalent menu items: an _tsmiEdit or _tsmiTask key,
			// this panel's _tsmiContextWbsBody key, and for the link, milestone, plan and color
			// commands a _tsmiContextBarBody key. The same command therefore runs whichever of
			// those menus was used.
			switch ( key )
			{
				// Cut, copy, paste, add, insert, remove and both level commands accept only an
				// edit or task key plus this panel's own key. None of them has a bar-body key.
				case "_tsmiEditCut":
				case "_tsmiContextWbsBodyCut":
				{
					// The helper's EgActions value becomes this method's result. For cut it is
					// UpdateStripItems only when the command reports Canceled, otherwise None.
					ret = this.ExecuteCutTaskCommand();
					break;
				}
				// Copy differs from every other branch: its helper returns UpdateStripItems
				// whatever the command result is.
				case "_tsmiEditCopy":
				case "_tsmiContextWbsBodyCopy":
				{
					ret = this.ExecuteCopyTaskCommand();
					break;
				}
				// The paste helper first processes pending window messages and only then builds
				// and runs its request.
				case "_tsmiEditPaste":
				case "_tsmiContextWbsBodyPaste":
				{
					ret = this.ExecutePasteTaskCommand();
					break;
				}
				// Add runs regardless of the active cell. Its menu item is the only one
				// UpdateWbsBodyContextItems enables unconditionally.
				case "_tsmiTaskAdd":
				case "_tsmiContextWbsBodyAddTask":
				{
					ret = this.ExecuteAddTaskCommand();
					break;
				}
				case "_tsmiTaskInsert":
				case "_tsmiContextWbsBodyInsertTask":
				{
					ret = this.ExecuteInsertTaskCommand();
					break;
				}
				case "_tsmiTaskRemove":
				case "_tsmiContextWbsBodyRemoveTask":
				{
					ret = this.ExecuteRemoveTaskCommand();
					break;
				}
				case "_tsmiTaskLevelDown":
				case "_tsmiContextWbsBodyDownLevel":
				{
					ret = this.ExecuteDownLevelTaskCommand();
					break;
				}
				case "_tsmiTaskLevelUp":
				case "_tsmiContextWbsBodyUpLevel":
				{
					ret = this.ExecuteUpLevelTaskCommand();
					break;
				}
				// Remove link is reachable from the bar-body context menu as well. In this panel's
				// menu its enabled state comes from the chart's IsEnabledRemoveLink flag, not from
				// the active cell.
				case "_tsmiTaskLinkRemove":
				case "_tsmiContextWbsBodyRemoveLink":
				case "_tsmiContextBarBodyRemoveLink":
				{
					ret = this.ExecuteRemoveLinkCommand();
					break;
				}
				// Milestone is shown as a checkable item. UpdateWbsBodyContextItems sets its check
				// from IsMilestone and its enabled state from IsEnabledMilestone.
				case "_tsmiTaskMilestone":
				case "_tsmiContextWbsBodyMilestone":
				case "_tsmiContextBarBodyMilestone":
				{
					ret = this.ExecuteMilestoneCommand();
					break;
				}
				// Display plan and move all plan are enabled in this panel's menu only when an
				// active cell exists.
				case "_tsmiTaskPlanDisplay":
				case "_tsmiContextWbsBodyDisplayPlan":
				case "_tsmiContextBarBodyDisplayPlan":
				{
					ret = this.ExecuteDisplayPlanCommand();
					break;
				}
				case "_tsmiTaskAllPlanMove":
				case "_tsmiContextWbsBodyMoveAllPlan":
				case "_tsmiContextBarBodyMoveAllPlan":
				{
					ret = this.ExecuteMoveAllPlanCommand();
					break;
				}
				// The five color branches cover the submenu items under
				// _tsmiContextWbsBodyColorChange. The parent item has no case and no Click
				// handler, so choosing it only opens the submenu.
				case "_tsmiTaskColorPlanLine":
				case "_tsmiContextWbsBodyColorPlanLine":
				case "_tsmiContextBarBodyColorPlanLine":
				{
					ret = this.ExecutePlanLineColorChangeCommand();
					break;
				}
				case "_tsmiTaskColorPlanFill":
				case "_tsmiContextWbsBodyColorPlanFill":
				case "_tsmiContextBarBodyColorPlanFill":
				{
					ret = this.ExecutePlanFillColorChangeCommand();
					break;
				}
				case "_tsmiTaskColorProgressLine":
				case "_tsmiContextWbsBodyColorProgressLine":
				case "_tsmiContextBarBodyColorProgressLine":
				{
					ret = this.ExecuteProgressLineColorChangeCommand();
					break;
				}
				case "_tsmiTaskColorProgressFill":
				case "_tsmiContextWbsBodyColorProgressFill":
				case "_tsmiContextBarBodyColorProgressFill":
				{
					ret = this.ExecuteProgressFillColorChangeCommand();
					break;
				}
				case "_tsmiTaskColorProgressRate":
				case "_tsmiContextWbsBodyColorProgressRate":
				case "_tsmiContextBarBodyColorProgressRate":
				{
					ret = this.ExecuteProgressRateColorChangeCommand();
					break;
				}
				// Any key not listed above lands here, including the Name of the color parent item
				// if it were ever passed in.
				default:
				{
					string funcName = "ExecuteCommandCore()";
					// Passes this panel, the method name and the unmatched key to the debug
					// utility. Execution then continues with ret still None, and no command is
					// requested.
					CgDebugUtil.WriteUnhandledCase( this, funcName, key );
					break;
				}
			}

			// Returns the action chosen by the command branch, or None when no branch matched.
			return ret;
		}

		//========================================================================
		/// <summary>
		/// マウス操作を行なう機能部品に対する要求を作成します。
		/// </summary>
		/// <param name="mouseEventArgs">イベント引数</param>
		/// <returns></returns>
		//========================================================================
		protected override IgMouseToolRequest CreateMouseToolRequest( MouseEventArgs mouseEventArgs )
		{
			var mouseArgs = mouseEventArgs;
			// Resolves the cell under the pointer from the event's client-area Location and casts
			// it to InWbsCell for the tool args.
			var cell = (InWbsCell)this.GetCellAtClientPoint( mouseArgs.Location );
			// The strip handed on is always this panel's own WBS body menu, whatever cell was hit.
			var strip = _cmsWbsBody;

			// Refreshes the enabled and checked states before the strip is packed into the args.
			// The menu passed along then reflects the active cell and chart flags as of this mouse
			// event.
			this.UpdateWbsBodyContextItems();

			// Bundles the hit cell and this panel's context menu, so the builders added in
			// RegistMouseBuilder receive both through one argument object.
			InWbsGridMouseToolArgs args = new CnWbsGridMouseToolArgs( cell, strip );

			// The request carries the panel as its source, the raw mouse event and the
			// WBS-specific args.
			return new CgMouseToolRequest( this, mouseArgs, args );
		}

		//========================================================================
		/// <summary>
		/// マウス操作を行なう機能を生成する機能を登録します。
		/// </summary>
		//========================================================================
		protected override void RegistMouseBuilder()
		{
			// タスク展開操作を行なう機能を生成する機能を登録
			this.AddMouseToolBuilder( new CnExpandTaskMouseToolBuilder() );

			// ＷＢＳ本体セル上での操作を行なう機能を生成する機能を登録
			this.AddMouseToolBuilder( new CnWbsBodyCellMouseToolBuilder() );

			// 一般的な操作を行なう機能を生成する機能を登録
			this.AddMouseToolBuilder( new ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools.
				CgGridDefaultMouseToolBuilder() );
		}

		#endregion


		#region .(単項目)

		//========================================================================
		/// <summary>
		/// 列を追加します。
		/// ※タスク名称列はＷＢＳ本体パネルが唯一なのでここで処理しているが、
		/// 　通常は作成クラスが行すべき内容となる。
		/// </summary>
		//========================================================================
		public InWbsBodyColumn AddColumn( EnWbsKind wbsKind )
		{
            // Goes through CreateColumn, so the instance is a CnWbsBodyColumn owned by this panel.
            // The cast to InWbsBodyColumn exposes WbsKind.
            var column = (InWbsBodyColumn)this.CreateColumn();
			// The kind is set before the column joins Columns and before any cell is created for
			// it.
			column.WbsKind = wbsKind;

            // The column is added first, and the loop below then adds one cell to each existing
            // row. This keeps every row holding one cell per column.
            this.Columns.Add( column );

			foreach ( var row in this.Rows )
			{
                // Example: with 3 rows and 4 columns, after this call there are 5 columns and each
                // of the 3 rows has gained exactly one cell for the new column. With no rows the
                // loop does nothing and only the column is added.
                row.AddCell( column );
			}

			// Returns the new column so the caller can configure it further.
			return column;
		}

        #endregion


        #region .(行・列コレクションインスタンス生成)

        //========================================================================
        /// <summary>
        /// 行コレクションのインスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンス</returns>
        //========================================================================
        protected override IgRowCollection CreateRows()
        {
            // Factory override that fixes the row collection to the WBS-specific type.
            return new CnWbsRowCollection();
        }

        //========================================================================
        /// <summary>
        /// 列コレクションのインスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンス</returns>
        //========================================================================
        protected override IgColumnCollection CreateColumns()
        {
            // Factory override that fixes the column collection to the WBS-specific type.
            return new CnWbsColumnCollection();
        }

        #endregion


        #region 関数 -> CgGridPanel.(overrideables)

        //========================================================================
        /// <summary>
        /// 行インスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンス</returns>
        //========================================================================
        protected override IgRow CreateRow()
		{
			// Each new row is bound to this panel through its constructor argument.
			return new CnWbsBodyRow( this );
		}

		//========================================================================
		/// <summary>
		/// 列情報を表わすインスタンスを生成します。
		/// </summary>
		/// <returns>生成したインスタンス</returns>
		//========================================================================
		protected override IgColumn CreateColumn()
		{
			// Each new column is bound to this panel through its constructor argument. AddColumn
			// depends on this factory for the instance it configures.
			return new CnWbsBodyColumn( this );
		}

		#endregion


		#region 関数 -> CgGridPanel.(overrides)

		//========================================================================
		/// <summary>
		/// 行エリア・列エリア以外を描画する場合の処理を行ないます(印刷)。
		/// </summary>
		/// <param name="graphics">描画に使用するインスタンス</param>
		/// <param name="rectangle">描画領域</param>
		/// <param name="printArgs">印刷引数情報</param>
		//========================================================================
		protected override void DrawGridByPrinter
		(
			 Graphics graphics,
			 Rectangle rectangle,
			 IgPrintArgs printArgs
		)
		{
			// The cast requires the print code to pass InGanttChartPrintArgs. Any other
			// IgPrintArgs type throws InvalidCastException here.
			var ganttArgs = (InGanttChartPrintArgs)printArgs;
			// Stays 0 for every row, so each row is drawn with the same page column.
			int pageColumn = 0;
			// StartIndex and EndIndex are inclusive row indexes into Rows for the page being
			// printed. Both are used directly as indexes, so they must lie within Rows.
			int startIndex = ganttArgs.TaskPageInfo.CurrentPage.StartIndex;
			int endIndex = ganttArgs.TaskPageInfo.CurrentPage.EndIndex;

			// Shrinks the drawing rectangle when the page range ends before startIndex +
			// TaskPerPage. Example: with startIndex 40, endIndex 44 and TaskPerPage 20, 60 > 44
			// holds, so the height becomes (44 - 40 + 1) * Rows[40].Height, which is 5 * 18 = 90
			// pixels for 18-pixel rows.
			if ( startIndex + ganttArgs.TaskPerPage > endIndex )
			{
				// The height is the row count times the first row's height, so every row of the
				// page is counted at that height. Bottom, which ends the loop below, moves with
				// this new height.
				rectangle.Height = ( endIndex - startIndex + 1 ) * this.Rows[startIndex].Height;
			}

			// y is the top of the next row to draw and starts at the rectangle's top edge.
			int y = rectangle.Y;

			// Walks the inclusive range. The break below can end the walk early once the rows have
			// filled the rectangle.
			for ( int i = startIndex; i <= endIndex; i++ )
			{
				// Stops when the next row would start at or below the bottom edge. A row that
				// starts above Bottom is still drawn, even if it extends past it.
				if ( y >= rectangle.Bottom )
				{
					break;
				}

				IgRow row = this.Rows[i];
				// Hidden rows are skipped without advancing y, so they take no space on the
				// printed page. They still count within the index range.
				if ( row.IsVisibled == true )
				{
					row.Draw
					(
						 graphics,
						 rectangle,
						 y,
						 pageColumn
					);
					// Each drawn row advances y by its own height, while the rectangle height
					// above was computed from the first row's height.
					y += row.Height;
				}
			}
		}

		#endregion


		//========================================================================
		// 内部では

		//========================================================================
		/// <summary>
		/// インスタンスの初期化を行ないます。
		/// </summary>
		//========================================================================
		private void InitializeInstance()
		{
			// Sets row selection as the starting mode. The constructor runs this before
			// InitializeComponent.
			this.SelectionMode = _DEFAULT_SELECTION_MODE;
		}

		//========================================================================
		/// <summary>
		/// インスタンスの後始末を行ないます。
		/// </summary>
		//========================================================================
		private void TerminateInstance()
		{
		}

		//========================================================================
		/// <summary>
		/// ＷＢＳ本体用コンテキストメニューの表示状態を初期化します。
		/// </summary>
		//========================================================================
		private void UpdateWbsBodyContextItems()
		{
			// Enabled and checked states are applied through the global strip manager rather than
			// by setting the item properties directly.
			IgStripManager stripManager = CgStripManager.Global;

			bool enabled = false;
			_ = CgClipboardManager.Global;
			// The owner Gantt chart supplies the milestone, remove-link and paste flags. Every
			// other item except add depends only on whether this panel has an active cell.
			InGanttChart ganttChart = this.OwnerGrid.OwnerGanttChart;

			// タスク追加コマンドのメニューの可否フラグを更新します
			enabled = true;
			// Add is the only item enabled unconditionally, so it stays available even when no
			// cell is active.
			stripManager.SetItemEnabled( _tsmiContextWbsBodyAddTask, enabled );

			// タスク挿入コマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			// Insert, remove and both level commands need an active cell. With none, all four are
			// disabled.
			stripManager.SetItemEnabled( _tsmiContextWbsBodyInsertTask, enabled );

			// タスク削除コマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyRemoveTask, enabled );

			// タスクレベル上げコマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyUpLevel, enabled );

			// タスクレベル下げコマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyDownLevel, enabled );

			// マイルストーンコマンドのメニューのチェックを更新します
			enabled = ganttChart.IsMilestone;
			// The check mark mirrors the chart's current milestone state. It is set separately
			// from whether the item can be clicked, so an item can be checked yet disabled.
			stripManager.SetMenuItemChecked( _tsmiContextWbsBodyMilestone, enabled );

			// マイルストーンコマンドのメニューの可否フラグを更新します
			enabled = ganttChart.IsEnabledMilestone;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyMilestone, enabled );

			// リンク削除コマンドのメニューの可否フラグを更新します
			enabled = ganttChart.IsEnabledRemoveLink;
			// Remove link follows the chart's own flag and ignores the active cell.
			stripManager.SetItemEnabled( _tsmiContextWbsBodyRemoveLink, enabled );

			// 計画先頭表示コマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyDisplayPlan, enabled );

			// 全計画移動コマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyMoveAllPlan, enabled );

			// The color parent and each of its five submenu items are all gated on the active
			// cell. With no active cell, both the submenu entry and its items are disabled.
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyColorChange, enabled );

			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyColorPlanLine, enabled );

			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyColorPlanFill, enabled );

			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyColorProgressLine, enabled );

			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyColorProgressFill, enabled );

			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyColorProgressRate, enabled );

			// 切り取りコマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyCut, enabled );

			// 複写コマンドのメニューの可否フラグを更新します
			enabled = this.IsExistsActiveCell;
			stripManager.SetItemEnabled( _tsmiContextWbsBodyCopy, enabled );

			// 貼り付けコマンドのメニューの可否フラグを更新します
			enabled = this.OwnerGrid.OwnerGanttChart.IsEnabledPasteTask;
			// Paste ignores the active cell and follows IsEnabledPasteTask of the owner Gantt
			// chart, read again through OwnerGrid.
			stripManager.SetItemEnabled( _tsmiContextWbsBodyPaste, enabled );
		}

		//========================================================================
		/// <summary>
		/// コマンド要求を作成します。
		/// </summary>
		/// <param name="commandType">コマンドの型</param>
		/// <returns>作成したインスタンス</returns>
		//========================================================================
		private IgCommandRequest CreateCommandRequest( Type commandType )
		{
			// Every command in this panel is resolved through the same provider type, so
			// commandType alone tells the requests apart.
			Type key = typeof( CnGanttChartCommandProvider );
			// The document is wrapped as the command's argument. Each call reads Document again
			// through OwnerGrid.
			IgCommandDocumentArgs args = new CgCommandDocumentArgs( Document );

			// The request names this panel as its source, and the boolean argument is false for
			// every command built here.
			return new CgCommandRequest( this, key, commandType, false, args );
		}

		//========================================================================
		/// <summary>
		/// タスクの切り取りの処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteCutTaskCommand()
		{
			Type commandType = typeof( CnCutTaskCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			// When a command reports Canceled, the panel returns UpdateStripItems so the form
			// refreshes its menus. Any other result leaves the action as None.
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// タスクの複写の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteCopyTaskCommand()
		{
			Type commandType = typeof( CnCopyTaskCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			// The command result is discarded.
			CgCommandManager.Global.Execute( request );
			// Returned after every copy, whether the command completed or was canceled.
			return EgActions.UpdateStripItems;
		}

		//========================================================================
		/// <summary>
		/// タスクの貼り付けの処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecutePasteTaskCommand()
		{
			// Processes queued window messages before the paste request is created and executed,
			// so pending input and paint messages are handled first.
			Application.DoEvents();

			Type commandType = typeof( CnPasteTaskCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			// The result is mapped below in the same way as for cut and add.
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// タスク追加の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteAddTaskCommand()
		{
			Type commandType = typeof( CnAddTaskCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			// Add follows the shared mapping: Canceled gives UpdateStripItems, and success or any
			// other result gives None.
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// タスク挿入の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteInsertTaskCommand()
		{
			// Insert builds its request through the same helper as the other commands. The menu
			// only enables it when an active cell exists.
			Type commandType = typeof( CnInsertTaskCommand );
			IgCommandRequest request = this.CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// タスク削除の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteRemoveTaskCommand()
		{
			// Remove uses the same provider and document argument; only the command type differs
			// from insert.
			Type commandType = typeof( CnRemoveTaskCommand );
			IgCommandRequest request = this.CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// タスクレベル下げの処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteDownLevelTaskCommand()
		{
			// Level down and level up below differ only in the command type they pass.
			Type commandType = typeof( CnDownLevelTaskCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// タスクレベル上げの処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteUpLevelTaskCommand()
		{
			Type commandType = typeof( CnUpLevelTaskCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// マイルストーンの処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteMilestoneCommand()
		{
			// The milestone command is requested in the same way whether its item was checked or
			// unchecked. The check state is only refreshed by UpdateWbsBodyContextItems.
			Type commandType = typeof( CnMilestoneCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// リンク削除の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteRemoveLinkCommand()
		{
			// Remove link uses the same request shape for this panel's menu, the main menu and the
			// bar-body menu keys.
			Type commandType = typeof( CnRemoveLinkCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 計画先頭表示の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteDisplayPlanCommand()
		{
			Type commandType = typeof( CnDisplayPlanCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				// On Canceled this returns UpdateStripItems, as the other commands here do.
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 全計画移動の処理を行ないます。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteMoveAllPlanCommand()
		{
			Type commandType = typeof( CnMoveAllPlanCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				// As with the display-plan command, a Canceled result here maps to
				// UpdateStripItems.
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 計画外枠色変更コマンドを実行します。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecutePlanLineColorChangeCommand()
		{
			// The five color helpers below differ only in the command type. Each maps Canceled to
			// UpdateStripItems and every other result to None.
			Type commandType = typeof( CnChangePlanLineColorCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 計画内部色変更コマンドを実行します。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecutePlanFillColorChangeCommand()
		{
			Type commandType = typeof( CnChangePlanFillColorCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 進捗外枠色変更コマンドを実行します。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteProgressLineColorChangeCommand()
		{
			Type commandType = typeof( CnChangeProgressLineColorCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 進捗内部色変更コマンドを実行します。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteProgressFillColorChangeCommand()
		{
			Type commandType = typeof( CnChangeProgressFillColorCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			return ret;
		}

		//========================================================================
		/// <summary>
		/// 進捗率文字色変更コマンドを実行します。
		/// </summary>
		/// <returns>処理を抑止する場合は true。それ以外は false。</returns>
		//========================================================================
		private EgActions ExecuteProgressRateColorChangeCommand()
		{
			Type commandType = typeof( CnChangeProgressRateColorCommand );
			IgCommandRequest request = CreateCommandRequest( commandType );
			EgCommandResult result = CgCommandManager.Global.Execute( request );

			EgActions ret = EgActions.None;
			if ( result == EgCommandResult.Canceled )
			{
				ret = EgActions.UpdateStripItems;
			}

			// Canceled maps to UpdateStripItems and every other result to None. Every helper here
			// uses this mapping except copy.
			return ret;
		}


		#region コンポーネント デザイナで生成されたコード

		//========================================================================
		/// <summary>
		/// コンテキストメニューを構成するコンポーネントを初期化します。
		/// </summary>
		//========================================================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager( typeof( CnWbsBodyPanel ) );
			this._cmsWbsBody = new ContextMenuStrip( this.components );
			this._tsmiContextWbsBodyAddTask = new ToolStripMenuItem();
			this._tsmiContextWbsBodyInsertTask = new ToolStripMenuItem();
			this._tsmiContextWbsBodyRemoveTask = new ToolStripMenuItem();
			this._tssContextWbsBodySeparator1 = new ToolStripSeparator();
			this._tsmiContextWbsBodyUpLevel = new ToolStripMenuItem();
			this._tsmiContextWbsBodyDownLevel = new ToolStripMenuItem();
			this._tssContextWbsBodySeparator2 = new ToolStripSeparator();
			this._tsmiContextWbsBodyMilestone = new ToolStripMenuItem();
			this._tssContextWbsBodySeparator3 = new ToolStripSeparator();
			this._tsmiContextWbsBodyRemoveLink = new ToolStripMenuItem();
			this._tssContextWbsBodySeparator4 = new ToolStripSeparator();
			this._tsmiContextWbsBodyDisplayPlan = new ToolStripMenuItem();
			this._tsmiContextWbsBodyMoveAllPlan = new ToolStripMenuItem();
			this._tssContextWbsBodySeparator5 = new ToolStripSeparator();
			this._tsmiContextWbsBodyColorChange = new ToolStripMenuItem();
			this._tsmiContextWbsBodyColorPlanLine = new ToolStripMenuItem();
			this._tsmiContextWbsBodyColorPlanFill = new ToolStripMenuItem();
			this._tsmiContextWbsBodyColorProgressLine = new ToolStripMenuItem();
			this._tsmiContextWbsBodyColorProgressFill = new ToolStripMenuItem();
			this._tsmiContextWbsBodyColorProgressRate = new ToolStripMenuItem();
			this._tssContextWbsBodySeparator6 = new ToolStripSeparator();
			this._tsmiContextWbsBodyCut = new ToolStripMenuItem();
			this._tsmiContextWbsBodyCopy = new ToolStripMenuItem();
			this._tsmiContextWbsBodyPaste = new ToolStripMenuItem();
			this._cmsWbsBody.SuspendLayout();
			this.SuspendLayout();
			//
			// _cmsWbsBody
			//
			this._cmsWbsBody.Items.AddRange( new ToolStripItem[]
			{
				this._tsmiContextWbsBodyAddTask,
				this._tsmiContextWbsBodyInsertTask,
				this._tsmiContextWbsBodyRemoveTask,
				this._tssContextWbsBodySeparator1,
				this._tsmiContextWbsBodyUpLevel,
				this._tsmiContextWbsBodyDownLevel,
				this._tssContextWbsBodySeparator2,
				this._tsmiContextWbsBodyMilestone,
				this._tssContextWbsBodySeparator3,
				this._tsmiContextWbsBodyRemoveLink,
				this._tssContextWbsBodySeparator4,
				this._tsmiContextWbsBodyDisplayPlan,
				this._tsmiContextWbsBodyMoveAllPlan,
				this._tssContextWbsBodySeparator5,
				this._tsmiContextWbsBodyColorChange,
				this._tssContextWbsBodySeparator6,
				this._tsmiContextWbsBodyCut,
				this._tsmiContextWbsBodyCopy,
				this._tsmiContextWbsBodyPaste
			} );
			this._cmsWbsBody.Name = "_cmsWbsBody";
			this._cmsWbsBody.Size = new Size( 161, 326 );
			//
			// _tsmiContextWbsBodyAddTask
			//
			this._tsmiContextWbsBodyAddTask.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyAddTask.Image" );
			this._tsmiContextWbsBodyAddTask.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyAddTask.Name = "_tsmiContextWbsBodyAddTask";
			this._tsmiContextWbsBodyAddTask.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyAddTask.Text = "タスク追加";
			this._tsmiContextWbsBodyAddTask.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyInsertTask
			//
			this._tsmiContextWbsBodyInsertTask.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyInsertTask.Image" );
			this._tsmiContextWbsBodyInsertTask.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyInsertTask.Name = "_tsmiContextWbsBodyInsertTask";
			this._tsmiContextWbsBodyInsertTask.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyInsertTask.Text = "タスク挿入";
			this._tsmiContextWbsBodyInsertTask.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyRemoveTask
			//
			this._tsmiContextWbsBodyRemoveTask.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyRemoveTask.Image" );
			this._tsmiContextWbsBodyRemoveTask.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyRemoveTask.Name = "_tsmiContextWbsBodyRemoveTask";
			this._tsmiContextWbsBodyRemoveTask.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyRemoveTask.Text = "タスク削除";
			this._tsmiContextWbsBodyRemoveTask.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tssContextWbsBodySeparator1
			//
			this._tssContextWbsBodySeparator1.Name = "_tssContextWbsBodySeparator1";
			this._tssContextWbsBodySeparator1.Size = new Size( 157, 6 );
			//
			// _tsmiContextWbsBodyUpLevel
			//
			this._tsmiContextWbsBodyUpLevel.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyUpLevel.Image" );
			this._tsmiContextWbsBodyUpLevel.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyUpLevel.Name = "_tsmiContextWbsBodyUpLevel";
			this._tsmiContextWbsBodyUpLevel.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyUpLevel.Text = "レベルアップ";
			this._tsmiContextWbsBodyUpLevel.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyDownLevel
			//
			this._tsmiContextWbsBodyDownLevel.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyDownLevel.Image" );
			this._tsmiContextWbsBodyDownLevel.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyDownLevel.Name = "_tsmiContextWbsBodyDownLevel";
			this._tsmiContextWbsBodyDownLevel.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyDownLevel.Text = "レベルダウン";
			this._tsmiContextWbsBodyDownLevel.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tssContextWbsBodySeparator2
			//
			this._tssContextWbsBodySeparator2.Name = "_tssContextWbsBodySeparator2";
			this._tssContextWbsBodySeparator2.Size = new Size( 157, 6 );
			//
			// _tsmiContextWbsBodyMilestone
			//
			this._tsmiContextWbsBodyMilestone.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyMilestone.Image" );
			this._tsmiContextWbsBodyMilestone.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyMilestone.Name = "_tsmiContextWbsBodyMilestone";
			this._tsmiContextWbsBodyMilestone.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyMilestone.Text = "マイルストーン";
			this._tsmiContextWbsBodyMilestone.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tssContextWbsBodySeparator3
			//
			this._tssContextWbsBodySeparator3.Name = "_tssContextWbsBodySeparator3";
			this._tssContextWbsBodySeparator3.Size = new Size( 157, 6 );
			//
			// _tsmiContextWbsBodyRemoveLink
			//
			this._tsmiContextWbsBodyRemoveLink.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyRemoveLink.Image" );
			this._tsmiContextWbsBodyRemoveLink.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyRemoveLink.Name = "_tsmiContextWbsBodyRemoveLink";
			this._tsmiContextWbsBodyRemoveLink.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyRemoveLink.Text = "リンク削除";
			this._tsmiContextWbsBodyRemoveLink.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tssContextWbsBodySeparator4
			//
			this._tssContextWbsBodySeparator4.Name = "_tssContextWbsBodySeparator4";
			this._tssContextWbsBodySeparator4.Size = new Size( 157, 6 );
			//
			// _tsmiContextWbsBodyDisplayPlan
			//
			this._tsmiContextWbsBodyDisplayPlan.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyDisplayPlan.Image" );
			this._tsmiContextWbsBodyDisplayPlan.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyDisplayPlan.Name = "_tsmiContextWbsBodyDisplayPlan";
			this._tsmiContextWbsBodyDisplayPlan.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyDisplayPlan.Text = "計画先頭表示";
			this._tsmiContextWbsBodyDisplayPlan.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyMoveAllPlan
			//
			this._tsmiContextWbsBodyMoveAllPlan.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyMoveAllPlan.Image" );
			this._tsmiContextWbsBodyMoveAllPlan.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyMoveAllPlan.Name = "_tsmiContextWbsBodyMoveAllPlan";
			this._tsmiContextWbsBodyMoveAllPlan.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyMoveAllPlan.Text = "全計画移動...";
			this._tsmiContextWbsBodyMoveAllPlan.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tssContextWbsBodySeparator5
			//
			this._tssContextWbsBodySeparator5.Name = "_tssContextWbsBodySeparator5";
			this._tssContextWbsBodySeparator5.Size = new Size( 157, 6 );
			//
			// _tsmiContextWbsBodyColorChange
			//
			this._tsmiContextWbsBodyColorChange.DropDownItems.AddRange( new ToolStripItem[]
			{
				this._tsmiContextWbsBodyColorPlanLine,
				this._tsmiContextWbsBodyColorPlanFill,
				this._tsmiContextWbsBodyColorProgressLine,
				this._tsmiContextWbsBodyColorProgressFill,
				this._tsmiContextWbsBodyColorProgressRate
			} );
			this._tsmiContextWbsBodyColorChange.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyColorChange.Image" );
			this._tsmiContextWbsBodyColorChange.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyColorChange.Name = "_tsmiContextWbsBodyColorChange";
			this._tsmiContextWbsBodyColorChange.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyColorChange.Text = "各色変更";
			//
			// _tsmiContextWbsBodyColorPlanLine
			//
			this._tsmiContextWbsBodyColorPlanLine.Name = "_tsmiContextWbsBodyColorPlanLine";
			this._tsmiContextWbsBodyColorPlanLine.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyColorPlanLine.Text = "計画外枠色...";
			this._tsmiContextWbsBodyColorPlanLine.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyColorPlanFill
			//
			this._tsmiContextWbsBodyColorPlanFill.Name = "_tsmiContextWbsBodyColorPlanFill";
			this._tsmiContextWbsBodyColorPlanFill.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyColorPlanFill.Text = "計画内部色...";
			this._tsmiContextWbsBodyColorPlanFill.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyColorProgressLine
			//
			this._tsmiContextWbsBodyColorProgressLine.Name = "_tsmiContextWbsBodyColorProgressLine";
			this._tsmiContextWbsBodyColorProgressLine.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyColorProgressLine.Text = "進捗外枠色...";
			this._tsmiContextWbsBodyColorProgressLine.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyColorProgressFill
			//
			this._tsmiContextWbsBodyColorProgressFill.Name = "_tsmiContextWbsBodyColorProgressFill";
			this._tsmiContextWbsBodyColorProgressFill.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyColorProgressFill.Text = "進捗内部色...";
			this._tsmiContextWbsBodyColorProgressFill.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyColorProgressRate
			//
			this._tsmiContextWbsBodyColorProgressRate.Name = "_tsmiContextWbsBodyColorProgressRate";
			this._tsmiContextWbsBodyColorProgressRate.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyColorProgressRate.Text = "進捗率文字色...";
			this._tsmiContextWbsBodyColorProgressRate.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tssContextWbsBodySeparator6
			//
			this._tssContextWbsBodySeparator6.Name = "_tssContextWbsBodySeparator6";
			this._tssContextWbsBodySeparator6.Size = new Size( 157, 6 );
			//
			// _tsmiContextWbsBodyCut
			//
			this._tsmiContextWbsBodyCut.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyCut.Image" );
			this._tsmiContextWbsBodyCut.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyCut.Name = "_tsmiContextWbsBodyCut";
			this._tsmiContextWbsBodyCut.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyCut.Text = "切り取り";
			this._tsmiContextWbsBodyCut.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyCopy
			//
			this._tsmiContextWbsBodyCopy.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyCopy.Image" );
			this._tsmiContextWbsBodyCopy.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyCopy.Name = "_tsmiContextWbsBodyCopy";
			this._tsmiContextWbsBodyCopy.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyCopy.Text = "コピー";
			this._tsmiContextWbsBodyCopy.Click += new EventHandler( this._cmsMenuItem_Click );
			//
			// _tsmiContextWbsBodyPaste
			//
			this._tsmiContextWbsBodyPaste.Image = (Image)resources.GetObject( "_tsmiContextWbsBodyPaste.Image" );
			this._tsmiContextWbsBodyPaste.ImageTransparentColor = Color.Magenta;
			this._tsmiContextWbsBodyPaste.Name = "_tsmiContextWbsBodyPaste";
			this._tsmiContextWbsBodyPaste.Size = new Size( 160, 22 );
			this._tsmiContextWbsBodyPaste.Text = "貼り付け";
			this._tsmiContextWbsBodyPaste.Click += new EventHandler( this._cmsMenuItem_Click );
			this._cmsWbsBody.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion
	}
};
