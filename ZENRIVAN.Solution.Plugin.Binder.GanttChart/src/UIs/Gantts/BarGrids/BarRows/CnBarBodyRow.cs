/*
 * Concrete body row of the bar grid, created with a height of 20 and keeping the non-resizable,
 * non-selectable settings from AnBarRow. Clone builds a new row through the copy constructor.
 * CreateCell produces a CnBarBodyCell tied to this row and the given column whenever the base
 * requests a cell.
 */
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows {
	[System.Serializable]
	// バー本体行クラス
	public class CnBarBodyRow : AnBarRow, InBarBodyRow {
		// 規定値
		private const int _DEFAULT_HEIGHT = 20;

		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnBarBodyRow( InBarBodyPanel ownerBarBodyPanel )
			: base( ownerBarBodyPanel ) {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// コピーコンストラクタ
		protected CnBarBodyRow( CnBarBodyRow source )
			: base( source ) {
			// インスタンスメンバをクローンします
			CloneInstance( source );
		}
		// デストラクタ
		~CnBarBodyRow() {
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
		// 正常系処理
		//-----------------------------------------------------------------------------------

		// 複製を生成します
		public override object Clone() {
			// Clone returns object, so callers must cast the result back. The copy passes through
			// AnBarRow's copy constructor and an empty CloneInstance here.
			return new CnBarBodyRow( this );
		}

		// セルを生成します
		protected override IgCell CreateCell( IgColumn column ) {
			// This is an as-cast. A column that is not an InBarBodyColumn reaches CnBarBodyCell as
			// null instead of throwing here.
			InBarBodyColumn barBodyColumn = column as InBarBodyColumn;
			return new CnBarBodyCell( this, barBodyColumn );
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
			// Height 20 is set after AnBarRow's constructor has run, so it replaces any height
			// default from the base.
			base.Height = _DEFAULT_HEIGHT;
		}

		// インスタンスメンバをクローンします
		private void CloneInstance( CnBarBodyRow source ) {
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
