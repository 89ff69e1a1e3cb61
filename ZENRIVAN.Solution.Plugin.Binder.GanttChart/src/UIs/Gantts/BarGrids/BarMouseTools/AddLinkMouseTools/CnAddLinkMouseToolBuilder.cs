/*
 * Decides whether a mouse event on the bar grid's body should switch to CnAddLinkMouseTool, whose
 * type it gives to the AgMouseToolBuilder base. CanHandle checks in stages and returns false at
 * the first failure. The executant must be a live InBarBodyPanel and the mouse arguments must
 * exist. The tool arguments must be InBarGridMouseToolArgs pointing at a live InBarBodyCell. The
 * view must be in plan mode, and the plan must be alive and normal. Finally, the pointer must lie
 * on handle 1 or 3 of that plan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools
{
	///====================================================================================================
	/// <summary>
	///		追加リンクのマウスツールビルダークラス の機能を提供します。
	///		リンク線端点のHotPoint(SE、不確定、EE、不確定)上でマウスが作動した場合、
	///		設計モードに対応するマウスツールへ変更します。
	/// </summary>
	///====================================================================================================
	public class CnAddLinkMouseToolBuilder : AgMouseToolBuilder
	{
		///========================================================================================================
		/// <summary>		クラス型		</summary>
		private static readonly Type __TYPE = typeof( CnAddLinkMouseTool );

		///========================================================================================================

		///********************************************************************************************************
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///********************************************************************************************************
		public CnAddLinkMouseToolBuilder()
			: base( __TYPE )
		{
			// InitializeInstance is empty; the builder holds no state of its own.
			InitializeInstance();
		}


		///********************************************************************************************************
		/// <summary>
		///		クローズ
		/// </summary>
		///********************************************************************************************************
		~CnAddLinkMouseToolBuilder()
		{
		}


		///********************************************************************************************************
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///********************************************************************************************************
		private void InitializeInstance()
		{
		}


		///********************************************************************************************************
		/// <summary>
		///		指定されたマウスツール要求を処理できるかどうかを判定する。
		/// </summary>
		///<param name="mouseToolRequest">
		///		マウスツール要求
		///</param>
		///<returns>
		///		true	: 処理できる
		///		false	: 処理できない
		///</returns>
		///********************************************************************************************************
		public override bool CanHandle( IgMouseToolRequest mouseToolRequest )
		{
			IgMouseToolRequest request		= mouseToolRequest;

			MouseEventArgs			mouseArgs	= request.MouseArgs;
			// Both values are read before any check, and each is tested for null only after the
			// panel check passes.
			IgMouseToolArgs			args		= request.MouseToolArgs;

			// Is "this" grid panel a BarGrid BodyPanel?
			InBarBodyPanel		bodyPanel	= request.Executant as InBarBodyPanel;
			// An executant of any other type arrives here as null from the as-cast.
			if( ! CgInstanceUtil.IsAlived( bodyPanel ) )
			{
				return false;
			}


			//----------------------------------------------------------------
			//	初期判定
			//----------------------------------------------------------------
			if( CgInstanceUtil.IsNull( mouseArgs ) )	{ return false; }

			// A null tool argument also ends up null after the as-cast and is refused.
			InBarGridMouseToolArgs barGridMouseArgs = args as InBarGridMouseToolArgs;
			if( CgInstanceUtil.IsNull( barGridMouseArgs ) )	{ return false; }

			// Is at bar body cell?
			InBarBodyCell bodyCell = barGridMouseArgs.Cell as InBarBodyCell;
			if( ! CgInstanceUtil.IsAlived( bodyCell ) )
			{
				// A cell of another type becomes null from the as-cast and is refused, as is a
				// missing cell.
				return false;
			}


			//----------------------------------------------------------------
			//	View-Mode check
			//----------------------------------------------------------------
			// Check edit view-mode
			if( ! barGridMouseArgs.IsPlanMode )		{ return false; }


			//----------------------------------------------------------------
			//	対象Task確認
			//----------------------------------------------------------------
			// not alived ?
			if( ! CgInstanceUtil.IsAlived( barGridMouseArgs.Plan ) )	{ return false; }

			// the plan is not normal ?
			if( ! barGridMouseArgs.Plan.IsNormal )					{ return false; }


			//----------------------------------------------------------------
			//	hot point check
			//----------------------------------------------------------------
			// point at this(bodyPanel)-cell
			Point	cellPoint	= bodyPanel.ConvertPointToGrid( mouseArgs.Location );

			// hot-point index of association-line
			int		index	= barGridMouseArgs.Plan.GetHandleNo( cellPoint );
			// if out of range
			if( ( index != 1 ) && ( index != 3 ) )
			{
				// GetHandleNo receives the mouse location converted by ConvertPointToGrid. Only
				// handle numbers 1 and 3 are accepted, so a result of 0, 2 or any other number
				// returns false.
				return false;
			}

			// Reaching here means every stage passed, so the add-link tool takes this event.
			return true;
		}


	}
	//********************************************************************************************************

}
