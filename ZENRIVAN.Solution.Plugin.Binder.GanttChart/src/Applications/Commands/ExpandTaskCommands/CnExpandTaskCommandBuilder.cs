/*
 * Decides whether a command request is served by the expand-task command type passed to the base
 * AgCommandBuilder. CanHandle runs a fixed chain of guards: the executant is a gantt chart, the
 * command type matches, the args are mouse-tool args carrying exactly one gantt chart document,
 * and the mouse tool is an expand-task tool whose pressed cell shows a live expander. The first
 * guard that fails returns false, and true comes back only when every guard passes.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.ExpandTaskMouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands
{
	/////////////////////////////////////
	/// <summary>
	/// CnExpandTaskCommandBuilder : ガントチャートのタスク展開コマンドビルダクラス
	/// </summary>
	/////////////////////////////////////
	public class CnExpandTaskCommandBuilder : AgCommandBuilder
	{
		#region クラスメンバ変数の宣言

		// ファクトリの型
		private static readonly Type __TYPE = typeof ( CnExpandTaskCommand );

		#endregion

		#region インスタンスメンバ変数の宣言


		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// CnExpandTaskCommandBuilderのコンストラクタ
		/// </summary>
		//=====================================
		public CnExpandTaskCommandBuilder ( ) : base ( __TYPE )
		{
		}

		//=====================================
		/// <summary>
		/// CnExpandTaskCommandBuilderのデストラクタ
		/// </summary>
		//=====================================
		~CnExpandTaskCommandBuilder ( )
		{
		}

		#endregion

		#region プロパティの公開

		#endregion

		#region イベントの公開

		#endregion

		#region メソッドの公開

		//=====================================
		/// <summary>
		/// コマンド要求ハンドリングの可否
		/// </summary>
		/// <param name="commandRequest">コマンド要求</param>
		//=====================================
		public override bool CanHandle ( IgCommandRequest commandRequest )
		{
			//--------------------------------
			// 要求の設定
			//--------------------------------
			IgCommandRequest request = commandRequest;

			//--------------------------------
			// 実行者がガントチャートでないと無し
			//--------------------------------
			if ( ! ( request.Executant is InGanttChart ) ) {
				// The 'is' test is false for a null Executant too, so a missing executant is
				// rejected here.
				return false;
			}

			//--------------------------------
			// コマンド型が一致すること
			//--------------------------------
			if ( ! request.CommandType.Equals ( CommandType ) ) {
				// CommandType comes from __TYPE via the base constructor; Type.Equals needs the
				// exact type, so a derived command type does not match.
				return false;
			}

			//--------------------------------
			// 必要な引数の型とチェック
			//--------------------------------
			IgCommandMouseToolArgs argsMouseTool = request.CommandArgs as IgCommandMouseToolArgs;
			// The 'as' cast yields null for args of any other type, so this one test rejects both
			// missing and mismatched argument objects.
			if ( CgInstanceUtil.IsNull ( argsMouseTool ) ) {
				return false;
			}

			//--------------------------------
			// ドキュメントがあること
			//--------------------------------
			if ( ! argsMouseTool.HasDocument ) {
				return false;
			}
			//--------------------------------
			// ドキュメントが1つであること
			//--------------------------------
			if ( argsMouseTool.Documents.Count != 1 ) {
				// Zero documents were rejected just above; this also rejects two or more, so a
				// selection of 2 gantt chart documents fails.
				return false;
			}
			//--------------------------------
			// 全てのドキュメントがガントチャートであること
			//--------------------------------
			foreach ( IgDocument document in argsMouseTool.Documents ) {
				// With the count fixed at 1, the loop checks the single document; a document that
				// is not a gantt chart casts to null and fails IsAlived.
				InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;
				if ( ! CgInstanceUtil.IsAlived ( ganttChartDocument ) ) {
					return false;
				}
			}

			//--------------------------------
			// マウスツールがタスク展開であること
			//--------------------------------
			InExpandTaskMouseTool mouseTool = argsMouseTool.MouseTool as InExpandTaskMouseTool;
			// The tool must be an expand-task tool; any other mouse tool casts to null.
			if ( CgInstanceUtil.IsNull ( mouseTool ) ) {
				return false;
			}

			//--------------------------------
			// ダウンセルがあるか
			//--------------------------------
			if ( ! CgInstanceUtil.IsAlived ( mouseTool.DownCell ) ) {
				// DownCell must be alive before its expander members are read in the next two
				// checks.
				return false;
			}

			//--------------------------------
			// ダウンセルでエクスパンダが有効であるか
			//--------------------------------
			if ( ! mouseTool.DownCell.IsExpanderShowed ) {
				return false;
			}

			//--------------------------------
			// ダウンセルでエクスパンダを保持しているか
			//--------------------------------
			if ( ! CgInstanceUtil.IsAlived ( mouseTool.DownCell.Expander ) ) {
				// Both the shown flag above and a live Expander instance are required, so a cell
				// that reports the expander shown but holds none is still rejected.
				return false;
			}

			return true;	
		}

		#endregion

		#region プロパティのプライベート定義

		#endregion

		#region メソッドのプライベート定義

		#endregion
	}
}
