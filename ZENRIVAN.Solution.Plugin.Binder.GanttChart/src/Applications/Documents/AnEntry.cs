/*
 * Keeps, for one gantt chart entry, a reference to the document that owns it, stored once by
 * either constructor and cleared again when the entry is disposed explicitly. Both constructors
 * store the owner given as their last argument, so a copied entry can belong to a different
 * document than its source.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
	/// <summary>
	/// ガントチャートのエントリクラスです。
	/// </summary>
	public abstract class AnEntry : AgDisposable, InEntry
	{
		/// <summary>
		/// Owner document; assigned only by InitializeInstance or CloneInstance and set to null by
		/// TerminateInstance.
		/// </summary>
		private InGanttChartDocument _ownerGanttChartDocument;

		#region AnEntry メソッド

		/// <summary>
		/// 新しいインスタンスを作成します。
		/// </summary>
		/// <param name="ownerGanttChartDocument">このエントリが所属するセルの初期化設定クラスです。</param>
		protected AnEntry( InGanttChartDocument ownerGanttChartDocument )
		{
			InitializeInstance( ownerGanttChartDocument );
		}

		/// <summary>
		/// 指定されたインスタンスを元に、新しいインスタンスを作成します。
		/// </summary>
		/// <param name="source">コピー元となるインスタンス</param>
		/// <param name="ownerGanttChartDocument">このエントリが所属するセルの初期化設定クラスです。</param>
		protected AnEntry( AnEntry source, InGanttChartDocument ownerGanttChartDocument )
		{
			// The owner comes from the second argument, not from the source entry.
			CloneInstance( source, ownerGanttChartDocument );
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AnEntry()
		{
			// Passing false means TerminateInstance is skipped, because only DisposeCore(true)
			// clears the owner reference.
			Dispose( false );
		}

		#endregion

		#region (protected instance) DisposeCore メソッド

		/// <summary>
		/// アンマネージリソースを解放します。
		/// </summary>
		/// <param name="disposing">アンマネージリソースの解放の成否を示すbool値です。</param>
		protected override void DisposeCore( bool disposing )
		{
			if ( disposing )
			{
				// Runs only on explicit disposal; afterwards OwnerGanttChartDocument returns null.
				TerminateInstance();
			}

			// Own cleanup runs first, then the base class finishes disposal.
			base.DisposeCore( disposing );
		}

		#endregion

		#region OwnerGanttChartDocument プロパティ

		/// <summary>
		/// このエントリが所属するセルの初期化設定クラスを取得します。
		/// </summary>
		public InGanttChartDocument OwnerGanttChartDocument
		{
			get
			{
				// Returns null once the entry has been disposed explicitly.
				return this._ownerGanttChartDocument;
			}
		}

		#endregion


		#region InitializeInstance メソッド

		/// <summary>
		/// インスタンスを初期化します
		/// </summary>
		/// <param name="ownerGanttChartDocument">このエントリが所属するセルの初期化設定クラスです。</param>
		private void InitializeInstance( InGanttChartDocument ownerGanttChartDocument )
		{
			this._ownerGanttChartDocument = ownerGanttChartDocument;
		}

		#endregion

		#region CloneInstance メソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="source">コピー元となるインスタンスです。</param>
		/// <param name="ownerGanttChartDocument">このエントリが所属するセルの初期化設定クラスです。</param>
		private void CloneInstance( AnEntry source, InGanttChartDocument ownerGanttChartDocument )
		{

			this._ownerGanttChartDocument = ownerGanttChartDocument;
		}

		#endregion

		#region TerminateInstance メソッド

		/// <summary>
		/// インスタンスの終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
			this._ownerGanttChartDocument = null;
		}

		#endregion
	}
}
