/*
 * Tells the document manager how to create, load and save Gantt chart documents, passing
 * CnGanttChartDocument's type to the AgDocumentBuilder base. Regist hands a new instance of this
 * builder to the global document manager. All three capability flags return true. The Creator,
 * Loader and Saver properties each construct a new CnGanttChartDocumentCreator, Loader or Saver on
 * every read, so a caller needing the same instance twice must keep the one it got.
 */
using System;

using ZENRIVAN.Solution.Common.Framework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
	///================================================================================================================
	/// <summary>
	///		ドキュメント ビルダークラス 【ガントチャート】 の機能を提供します。
	/// </summary>
	///================================================================================================================
	public class CnGanttChartDocumentBuilder	: AgDocumentBuilder
	{
		///============================================================================================================
		///		クラス型
		private static readonly Type __TYPE = typeof( CnGanttChartDocument );


		///============================================================================================================
		/// <summary>
		///		ドキュメントビルダーを登録する。
		/// </summary>
		///============================================================================================================
		public static void Regist()
		{
			// get document manager
			IgDocumentManager manager = CgDocumentManager.Global;

			// regist builder
			manager.AddBuilder( new CnGanttChartDocumentBuilder() );
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///----------------------------------------------------------------------
		public CnGanttChartDocumentBuilder()
			: base( __TYPE )
		{
			// InitializeInstance is empty, so construction does nothing beyond passing the
			// document type to the base.
			InitializeInstance();
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		クローズ
		/// </summary>
		///----------------------------------------------------------------------
		~CnGanttChartDocumentBuilder()
		{
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		作成可能かどうかを判定する。
		/// </summary>
		///<returns>
		///		true	: 作成可能
		///		false	: 作成不可
		///</returns>
		///----------------------------------------------------------------------
		public override bool CanCreate
		{
			get
			{
				// Fixed at true, so creating a new Gantt chart document is offered without any
				// condition.
				return true;
			}
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		読込み可能かどうかを判定する。
		/// </summary>
		///<returns>
		///		true	: 読込み可能
		///		false	: 読込み不可
		///</returns>
		///----------------------------------------------------------------------
		public override bool CanLoad
		{
			get
			{
				// Fixed at true, so loading is offered without any check on the source.
				return true;
			}
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		保存可能かどうかを判定する。
		/// </summary>
		///<returns>
		///		true	: 保存可能
		///		false	: 保存不可
		///</returns>
		///----------------------------------------------------------------------
		public override bool CanSave
		{
			get
			{
				// Fixed at true, so saving is offered without any check on the document's state.
				return true;
			}
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		現行のドキュメント生成器を取得します。
		/// </summary>
		///<value>
		///		現行ドキュメント生成器。
		///</value>
		///----------------------------------------------------------------------
		public override IgDocumentCreator Creator
		{
			get
			{
				// Each read returns a new creator, and nothing is cached in this builder.
				return new CnGanttChartDocumentCreator();
			}
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		現行のドキュメント読込器を取得します。
		/// </summary>
		///<value>
		///		現行ドキュメント読込器。
		///</value>
		///----------------------------------------------------------------------
		public override IgDocumentLoader Loader
		{
			get
			{
				// Each read returns a new loader, so two reads give two separate objects.
				return new CnGanttChartDocumentLoader();
			}
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		現行のドキュメント保存器を取得します。
		/// </summary>
		///<value>
		///		現行ドキュメント保存器。
		///</value>
		///----------------------------------------------------------------------
		public override IgDocumentSaver Saver
		{
			get
			{
				// Each read returns a new saver; nothing is shared between reads.
				return new CnGanttChartDocumentSaver();
			}
		}


		///----------------------------------------------------------------------
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///----------------------------------------------------------------------
		private void InitializeInstance()
		{
		}
	}
}
