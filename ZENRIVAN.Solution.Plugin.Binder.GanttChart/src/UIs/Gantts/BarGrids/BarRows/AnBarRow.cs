/*
 * Abstract base for bar grid rows that makes every row built through its panel constructor neither
 * resizable nor selectable. The copy constructor passes the source to the base and then runs an
 * empty CloneInstance, so it sets neither flag itself. Explicit disposal runs the empty
 * TerminateInstance before the base's DisposeCore.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows {
	[System.Serializable]
	// バー行の共通クラス
	public abstract class AnBarRow : AgRow, InBarRow {
		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		protected AnBarRow( IgGridPanel ownerGridPanel )
			: base( ownerGridPanel ) {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// コピーコンストラクタ
		protected AnBarRow( AnBarRow source )
			: base( source ) {
			// インスタンスメンバをクローンします
			CloneInstance( source );
		}
		// デストラクタ
		~AnBarRow() {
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
			// These run after the base constructor has finished, so they override any default the
			// base applied. Derived constructors run after this and may still change them.
			base.CanResize = false;
			base.CanSelect = false;
		}

		// インスタンスメンバをクローンします
		private void CloneInstance( AnBarRow source ) {
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
