/*
 * Decides whether a mouse request on the WBS body panel goes to the WBS body cell mouse tool whose
 * type the base AgMouseToolBuilder holds. CanHandle runs the same first guards as the expand-task
 * builder: a live WBS body panel as executant, non-null mouse args, WBS grid tool args and a live
 * WBS body cell. Instead of an expander hit test, it accepts the request only when the tool args
 * carry a live context menu strip.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.WbsBodyCellMouseTools
{
	/////////////////////////////////////
	/// <summary>
	/// CnWbsBodyCellMouseToolBuilder : ガントチャートのWBSセルマウスツールビルダクラス
	/// </summary>
	/////////////////////////////////////
	public class CnWbsBodyCellMouseToolBuilder : AgMouseToolBuilder
	{
		#region クラスメンバ変数の宣言

		// ビルダの型
		private static readonly Type __TYPE = typeof ( CnWbsBodyCellMouseTool );

		#endregion

		#region インスタンスメンバ変数の宣言


		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// CnWbsBodyCellMouseToolBuilderのコンストラクタ
		/// </summary>
		//=====================================
		public CnWbsBodyCellMouseToolBuilder ( ) : base ( __TYPE )
		{
			// InitializeInstance has an empty body; only the tool type given to the base is kept.
			InitializeInstance ( );
		}

		//=====================================
		/// <summary>
		/// CnWbsBodyCellMouseToolBuilderのデストラクタ
		/// </summary>
		//=====================================
		~CnWbsBodyCellMouseToolBuilder ( )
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
				// A null mouse event fails here even though the mouse location is not used later.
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
			// Only a live WBS body cell passes; other cell types cast to null.
			if ( ! CgInstanceUtil.IsAlived ( wbsCell ) ) {
				return false;
			}

			//--------------------------------
			// 拾う可能性
			//--------------------------------
			if ( CgInstanceUtil.IsAlived ( argsInWbsGrid.ContextMenuStrip ) ) {
				// A live ContextMenuStrip is the deciding condition; the mouse button and location
				// are not examined.
				return true;
			}

			// For example, a valid WBS body cell whose args carry no context menu returns false.
			return false;	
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
