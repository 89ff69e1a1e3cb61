/*
 * Cell collection for bar rows that adds no members to AgCellCollection. Cloning through it yields
 * another CnBarCellCollection rather than a base collection. Clone hands the new owner row to the
 * protected copy constructor. That constructor passes the source and owner to the base, then runs
 * the empty CloneInstance.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells {
	[System.Serializable]
	// バーセルのコレクションクラス
	public class CnBarCellCollection : AgCellCollection, InBarCellCollection {
		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnBarCellCollection() {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// コピーコンストラクタ
		protected CnBarCellCollection( CnBarCellCollection source, InBarRow ownerRow )
			: base( source, ownerRow ) {
			// インスタンスメンバをクローンします
			CloneInstance( source );
		}
		// デストラクタ
		~CnBarCellCollection() {
		}

		//-----------------------------------------------------------------------------------
		// 正常系処理
		//-----------------------------------------------------------------------------------

		// 複製を生成する
		public override IgCellCollection Clone( IgRow ownerRow ) {
			// The hard cast requires the owner row to be an InBarRow. Any other row throws
			// InvalidCastException instead of producing a collection.
			InBarRow barRow = ( InBarRow ) ownerRow;
			return new CnBarCellCollection( this, barRow );
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
		}

		// インスタンスメンバをクローンします
		private void CloneInstance( CnBarCellCollection source ) {
		}
	}
}
