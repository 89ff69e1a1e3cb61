/*
 * Decides whether a command request may become a CnRemoveLinkCommand, whose type it passes to the
 * AgCommandBuilder base. CanHandle runs its checks in order and returns false at the first
 * failure. The executant must be an InWbsBodyPanel, the command type must equal the builder's, and
 * the arguments must be IgCommandDocumentArgs holding exactly one live InGanttChartDocument. These
 * checks are what let the command cast its executant and document without testing them.
 */
using System;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveLinkCommands
{
	///================================================================================================================
	/// <summary>
	/// リンク削除のコマンドビルダークラス機能を提供します。
	/// </summary>
	/// ===============================================================================================================
	public class CnRemoveLinkCommandBuilder : AgCommandBuilder
	{
		///============================================================================================================
		#region フィールド

		///============================================================================================================
		///		クラス型
		private static readonly Type __TYPE = typeof( CnRemoveLinkCommand );
		#endregion


		///============================================================================================================
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///============================================================================================================
		public CnRemoveLinkCommandBuilder()
			: base( __TYPE )
		{
		}


		///----------------------------------------------------------------------
		///		クローズ
		///----------------------------------------------------------------------
		~CnRemoveLinkCommandBuilder()
		{
		}


		///============================================================================================================
		/// <summary>
		///		指定されたコマンド要求を処理できるかどうかを判定する。
		/// </summary>
		///<param name="commandRequest">
		///		コマンド要求
		///</param>
		///<returns>
		///		true	: 処理できる
		///		false	: 処理できない
		///</returns>
		///============================================================================================================
		public override bool CanHandle( IgCommandRequest commandRequest )
		{
			IgCommandRequest	request = commandRequest;

			#region パネルコントロールチェック ------------------------------

			// The as-cast yields null for any other executant type and for a null executant, and
			// either case returns false below.
			InWbsBodyPanel wbsBodyPanel = request.Executant as InWbsBodyPanel;
			if( wbsBodyPanel != null )
			{
			}
			else
			{
				return false;
			}
			#endregion

			#region コマンドタイプチェック ----------------------------------

			// Equals must hold exactly, so a request from the same panel that names a different
			// command is left to other builders.
			if( ! request.CommandType.Equals( this.CommandType ) )
			{
				return false;
			}
			#endregion

			#region 引数情報チェック ----------------------------------------

			// Arguments of any other type come back null from the as-cast and are refused.
			IgCommandDocumentArgs documentArgs = request.CommandArgs as IgCommandDocumentArgs;
			if( CgInstanceUtil.IsNull( documentArgs ) )
			{
				return false;
			}
			#endregion

			#region ドキュメントチェック ------------------------------------

			if( ! documentArgs.HasDocument )
			{
				return false;
			}

			// ドキュメント数
			if( documentArgs.Documents.Count != 1 )
			{
				// An empty list and a list of two or more documents are both refused; for example,
				// a request carrying two documents returns false.
				return false;
			}

			// ドキュメント走査
			foreach( IgDocument document in documentArgs.Documents )
			{
				// The loop body runs once, given the count check. A document that is not an
				// InGanttChartDocument reaches IsAlived as null.
				if( ! CgInstanceUtil.IsAlived( document as InGanttChartDocument ) )
				{
					return false;
				}
			}
			#endregion

			return true;
		}
	}
}
