/*
 * Lets the user pick a new fill color for the plan bar of the active task and records the change
 * for undo and redo. RunExecutionCore reads the current color for the plan's type, snapshots the
 * document's Current into the store, shows a color dialog, writes the chosen color back and then
 * snapshots Current again. RunUndoCore and RunRedoCore each hand the document a clone of one of
 * those two snapshots and redraw the bars. The store created in InitializeInstance is the state
 * shared by all three. The properties reach the chart, grids and document through the command
 * request's executant and arguments.
 */
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Utils;

using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanFillColorCommands
{
	/// <summary>
	/// 計画（バー）に対する内部色の変更コマンドクラスです。
	/// </summary>
	public class CnChangePlanFillColorCommand : AcCommand
	{

		/// <summary>
		/// UndoRedo用のメッセージのフォーマットを設定します。
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"No.{0}\" 計画({1})内部色変更({2}→{3})";


		//--------------------
		// construction
		//--------------------
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public CnChangePlanFillColorCommand()
		{
			//メモ：
			//InitializeComponentはDesignerSupportに対するメソッドのため、
			//デザイナ以外の独自のコンポーネントの初期化メソッドが必要となる場合には、
			//InitializeInstance(),TerminateInstance()メソッドを定義し、
			//初期化処理/廃棄処理を記述してください。
			//これらのメソッドは必ず実装する必要はなく、必要に応じて実装してください。
			//必要とされない場合、コンストラクタで初期化されるパラメータは
			//プロパティから初期化してください。

			InitializeInstance();
		}
		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CnChangePlanFillColorCommand()
		{
			Dispose(false);
		}

		/// <summary>
		/// アンマネージリソース、 またはマネージ リソースを含むすべてのリソースを解放し、
		/// オブジェクトが使用しているアンマネージ リソースを解放します。
		/// </summary>
		/// <param name="disposing">
		/// マネージリソース、アンマネージリソースを解放する場合はtrue、
		/// アンマネージリソースのみ解放する場合はfalse。
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}


		//--------------------
		// object property
		//--------------------
		/// <summary>
		/// 処理の実行元オブジェクトを取得します。
		/// </summary>
		private InWbsBodyPanel Executant
		{
			get
			{
				// A request whose executant is not an InWbsBodyPanel makes this cast throw.
				return (InWbsBodyPanel)this.CommandRequest.Executant;
			}
		}

		/// <summary>
		/// ガントチャートを取得します。
		/// </summary>
		private InGanttChart GanttChart
		{
			get
			{
				return ((InWbsGrid)this.Executant.OwnerGrid).OwnerGanttChart;
			}
		}

		/// <summary>
		/// WBSテーブルを取得します。
		/// </summary>
		private InWbsGrid WbsGrid
		{
			get
			{
				return this.GanttChart.WbsGrid;
			}
		}

		/// <summary>
		/// バーテーブルを取得します。
		/// </summary>
		private InBarGrid BarGrid
		{
			get
			{
				return this.GanttChart.BarGrid;
			}
		}

		/// <summary>
		/// 処理の実行元が所属するウィンドウを取得します。
		/// </summary>
		private Form ExecutantOwnerForm
		{
			get
			{
				return this.GanttChart.OwnerMdiChildForm.AsForm;
			}
		}

		/// <summary>
		/// ドキュメントを取得します。
		/// </summary>
		private InGanttChartDocument Document
		{
			get
			{
				// The request's arguments must be IgCommandDocumentArgs holding an
				// InGanttChartDocument, or one of the casts throws.
				IgCommandArgs commandArgs = this.CommandRequest.CommandArgs;
				IgCommandDocumentArgs commandDocumentArgs =
					(IgCommandDocumentArgs)commandArgs;

				return (InGanttChartDocument)commandDocumentArgs.Document;
			}
		}

		/// <summary>
		/// カレントを取得します。
		/// </summary>
		private InCurrent Current
		{
			get
			{
				return this.Document.Current;
			}
		}

		/// <summary>
		/// ストアを取得します。
		/// </summary>
		private InChangePlanFillColorStored Stored
		{
			get
			{
				// Valid only while UndoRedoStored still holds the store assigned in
				// InitializeInstance.
				return (InChangePlanFillColorStored)this.UndoRedoStored;
			}
		}


		//--------------------
		// object method
		//--------------------
		/// <summary>
		/// このクラスのコマンド実行の本体です。
		/// 実行処理が可能かどうかは、コマンドデザイナで設定した
		/// プロパティを参照して判断してください。
		/// プロパティから使用可能かどうかを知ることができない場合は、
		/// このメソッド(RunExecutionCore)で判断して、成功／失敗／キャンセルの
		/// どの状態で返るのか明示的にプログラムを定義しその処理を記述する必要があります。
		/// </summary>
		protected override void RunExecutionCore()
		{
			// Without an active task nothing is read or changed, and the command ends as canceled.
			bool result = this.GanttChart.IsExistsActiveTask;

			if (result)
			{
				int activeTaskIndex = this.GanttChart.ActiveTaskIndex;

				InPlan oldPlan = this.Current.Tasks[activeTaskIndex].Bar.Plan;

				// Black and the empty label remain only if the plan type matches none of the three
				// cases below; the second switch then leaves the plan unchanged.
				Color oldColor = Color.Black;
				string planType = "";

				switch (oldPlan.PlanType)
				{
					case EnPlanType.Normal:
						oldColor = oldPlan.NormalFillColor; 
						planType = CcConstUtil.GANTT_CHART_PLAN_TYPE_NORMAL;
						break;
					case EnPlanType.Group:
						oldColor = oldPlan.GroupFillColor;
						planType = CcConstUtil.GANTT_CHART_PLAN_TYPE_GROUP;
						break;
					case EnPlanType.Milestone:
						oldColor = oldPlan.MilestoneFillColor;
						planType = CcConstUtil.GANTT_CHART_PLAN_TYPE_MILESTONE;
						break;
				}

				// Taken before the dialog opens, so the snapshot holds the state from before any
				// color is written.
				this.StoreByOld();

				Color newColor = CgDialogUtil.ShowColorDialog(this.ExecutantOwnerForm, oldColor, true);

				// An empty color from the dialog counts as no choice: the plan is left as it was
				// and result becomes false, so the command ends as canceled.
				if (newColor != Color.Empty)
				{
					// Writes only the property for the plan's type, the same one the old color was
					// read from.
					switch (oldPlan.PlanType)
					{
						case EnPlanType.Normal: oldPlan.NormalFillColor = newColor; break;
						case EnPlanType.Group: oldPlan.GroupFillColor = newColor; break;
						case EnPlanType.Milestone: oldPlan.MilestoneFillColor = newColor; break;
					}

					this.UndoRedoText = string.Format(_FORMAT_UNDOREDO,
						activeTaskIndex + 1,
						planType,
						CgColorUtil.ToString(oldColor),
						CgColorUtil.ToString(newColor));
				}
				else
				{
					result = false;
				}
			}
			
			if (result)
			{
				// Only the bar body panel is redrawn, because only the bar's fill changes; the new
				// snapshot is taken after the color has been written.
				this.BarGrid.BodyPanel.Redraw();

				this.StoreByNew();
			}
			else  
			{
				this.CommandResult = EgCommandResult.Canceled; //更新なしでキャンセル
			}
		}

		/// <summary>
		/// このクラスのコマンドアンドゥ取消し処理の本体です。
		/// </summary>
		protected override void RunUndoCore()
		{
			// The document receives a clone of the stored snapshot rather than the snapshot
			// itself.
			this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));
			this.BarGrid.BodyPanel.Redraw();
		}

		/// <summary>
		/// このクラスのコマンドリドゥ処理の本体です。
		/// </summary>
		protected override void RunRedoCore()
		{
			// Works like undo, but uses the snapshot taken after the color change.
			this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));
			this.BarGrid.BodyPanel.Redraw();
		}


		//--------------------
		// private procedure
		//--------------------
		#region permanent
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{

			this.UseWaitCursor = false;
			// Makes the command undoable and gives it the store that the Stored property casts
			// back.
			this.CanUndoRedo = true;

			this.UndoRedoStored = new CnChangePlanFillColorStored();
		}

		/// <summary>
		/// インスタンスを終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
		}
		#endregion permanent

		/// <summary>
		/// 処理前の情報を保管します。
		/// </summary>
		private void StoreByOld()
		{
			this.Stored.OldCurrent = this.Current.Clone(this.Document);
		}

		/// <summary>
		/// 処理後の情報を保管します。
		/// </summary>
		private void StoreByNew()
		{
			this.Stored.NewCurrent = this.Current.Clone(this.Document);
		}

	}
}
