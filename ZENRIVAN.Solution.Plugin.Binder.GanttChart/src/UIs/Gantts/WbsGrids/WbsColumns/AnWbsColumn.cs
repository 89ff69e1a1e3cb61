/*
 * Abstract base for WBS grid columns that makes every column built through its panel constructor
 * neither resizable nor selectable. The copy constructor passes the source to the base and runs an
 * empty CloneInstance. Derived classes such as the row header column may later change CanResize.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns {
	[System.Serializable]
	// ＷＢＳ列の共通クラス
	public abstract class AnWbsColumn : AgColumn, InWbsColumn {
		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		protected AnWbsColumn( IgGridPanel ownerGridPanel )
			: base( ownerGridPanel ) {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// コピーコンストラクタ
		protected AnWbsColumn( AnWbsColumn source )
			: base( source ) {
			// インスタンスメンバをクローンします
			CloneInstance( source );
		}
		// デストラクタ
		~AnWbsColumn() {
			// クラスデストラクタに破棄処理を依頼します
			base.Dispose( false );
		}

		// 破棄処理
		protected override void DisposeCore( bool disposing ) {
			if ( disposing ) {
				// インスタンスメンバを終了させます
				TerminateInstance();
			}

			// 基本クラスを破棄します
			base.DisposeCore( disposing );
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
			// These are set after the base constructor has run, so they override its defaults. A
			// derived setter that runs later can still turn CanResize back on.
			base.CanResize = false;
			base.CanSelect = false;
		}

		// インスタンスメンバをクローンします
		private void CloneInstance( AnWbsColumn source ) {
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
