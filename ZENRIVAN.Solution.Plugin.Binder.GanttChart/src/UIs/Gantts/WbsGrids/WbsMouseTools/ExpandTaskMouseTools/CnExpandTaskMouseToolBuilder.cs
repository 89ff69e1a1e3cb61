/*
 * Decides whether a mouse request on the WBS body panel starts the expand-task mouse tool whose
 * type is given to AgMouseToolBuilder. CanHandle requires a live WBS body panel as executant,
 * mouse event args, WBS grid tool args whose cell is a live WBS body cell, and an expander on that
 * cell that is shown, alive and under the mouse location. The expander conditions are the same
 * ones CnExpandTaskCommandBuilder checks on the tool's DownCell, plus the hit test.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.ExpandTaskMouseTools
{
	/////////////////////////////////////
	/// <summary>
	/// CnExpandTaskMouseToolBuilder : ガントチャートのタスク展開マウスツールビルダクラス
	/// </summary>
	/////////////////////////////////////
	public class CnExpandTaskMouseToolBuilder : AgMouseToolBuilder
	{
		#region クラスメンバ変数の宣言

		// ビルダの型
		private static readonly Type __TYPE = typeof ( CnExpandTaskMouseTool );

		#endregion

		#region インスタンスメンバ変数の宣言


		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// CnExpandTaskMouseToolBuilderのコンストラクタ
		/// </summary>
		//=====================================
		public CnExpandTaskMouseToolBuilder ( ) : base ( __TYPE )
		{
			// InitializeInstance has an empty body; the builder keeps no state beyond the tool
			// type given to the base.
			InitializeInstance ( );
		}

		//=====================================
		/// <summary>
		/// CnExpandTaskMouseToolBuilderのデストラクタ
		/// </summary>
		//=====================================
		~CnExpandTaskMouseToolBuilder ( )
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
		/// マウスツールリクエストの取り扱い可能を返す
		/// </summary>
		/// <param name="mouseToolRequest">マウスリクエスト</param>
		//=====================================
		public override bool CanHandle ( IgMouseToolRequest mouseToolRequest )
		{
			//--------------------------------
			// マウスリクエストの取得
			//--------------------------------
			MouseEventArgs mouseArgs = mouseToolRequest.MouseArgs;
			IgMouseToolArgs mouseToolArgs = mouseToolRequest.MouseToolArgs;
			// The 'as' cast gives null for any other executant, and the next check rejects it.
			InWbsBodyPanel ownerWbsBodyPanel = mouseToolRequest.Executant as InWbsBodyPanel;

			//--------------------------------
			// 所持オーナーのチェック
			//--------------------------------
			if ( ! CgInstanceUtil.IsAlived ( ownerWbsBodyPanel ) ) {
				return false;
			}

			//--------------------------------
			// マウスイベント引数がNULLか
			//--------------------------------
			if ( CgInstanceUtil.IsNull ( mouseArgs ) ) {
				// Without mouse args there is no Location for the hit test below.
				return false;
			}

			//--------------------------------
			// マウスツールUI引数の型がガントチャートかどうか
			//--------------------------------
			InWbsGridMouseToolArgs argsInWbsGrid = mouseToolArgs as InWbsGridMouseToolArgs;
			if ( CgInstanceUtil.IsNull ( argsInWbsGrid ) ) {
				// Tool args of any other type cast to null and are rejected.
				return false;
			}
			
			//--------------------------------
			// セルがWBSセルかどうか
			//--------------------------------
			InWbsBodyCell wbsCell = argsInWbsGrid.Cell as InWbsBodyCell;
			if ( ! CgInstanceUtil.IsAlived ( wbsCell ) ) {
				// The cell must be a live WBS body cell, because its expander members are read
				// next.
				return false;
			}

			//--------------------------------
			// エクスパンダを表示しているかどうか
			//--------------------------------
			if ( ! wbsCell.IsExpanderShowed ) {
				// The shown flag and a live Expander are both required before the shape is
				// hit-tested.
				return false;
			}

			//--------------------------------
			// エクスパンダが有効かどうか
			//--------------------------------
			if ( ! CgInstanceUtil.IsAlived ( wbsCell.Expander ) ) {
				return false;
			}

			//--------------------------------
			// マウス位置がエクスパンダ上にあるかどうか
			//--------------------------------
			if ( ! wbsCell.Expander.ContainsPointInShape ( mouseArgs.Location ) ) {
				// Hit-tests the expander shape at the event's Location, so a click elsewhere in
				// the same cell returns false.
				return false;
			}

			// Reached only when every guard above has passed.
			return true;	
		}

		#endregion

		#region プロパティのプライベート定義

		#endregion

		#region メソッドのプライベート定義

		//=====================================
		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		//=====================================
		private void InitializeInstance ( )
		{
			//--------------------------------
			// インスタンス変数の初期化
			//--------------------------------
			//--------------------------------
			// コントロールの初期化
			//--------------------------------
			//--------------------------------
			// データベースなど不確定要素による初期化
			//--------------------------------
			//--------------------------------
			// ビューの初期化
			//--------------------------------
		}

		#endregion
	}
}
