/*
 * WBS body column that carries a WbsKind value, starting at No. The value is copied into clones by
 * CloneInstance after the base copy constructor has run. Unlike the row header column, changing
 * WbsKind here only stores the value and leaves CanResize as AnWbsColumn set it.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns {
	[System.Serializable]
	// ＷＢＳ本体列クラス
	public class CnWbsBodyColumn : AnWbsColumn, InWbsBodyColumn {
		// ＷＢＳの種類
		private EnWbsKind _wbsKind;
		
		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------


		// コンストラクタ
		public CnWbsBodyColumn( InWbsBodyPanel ownerWbsBodyPanel )
			: base( ownerWbsBodyPanel ) {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// コピーコンストラクタ
		protected CnWbsBodyColumn( CnWbsBodyColumn source )
			: base( source ) {
			// インスタンスメンバをクローンします
			CloneInstance( source );
		}
		// デストラクタ
		~CnWbsBodyColumn() {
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

		// ＷＢＳの種類
		public EnWbsKind WbsKind {
			get {
				return this._wbsKind;
			}
			set {
				// The inequality test only skips a redundant store. No event or other side effect
				// follows in either case.
				if ( value != this._wbsKind ) {
					this._wbsKind = value;
				}
			}
		}

		// 複製を生成する
		public override object Clone() {
			// The copy receives the same WbsKind because CloneInstance assigns the field directly
			// from the source.
			return new CnWbsBodyColumn( this );
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
			// ＷＢＳの種類
			this._wbsKind = EnWbsKind.No;
		}

		// インスタンスメンバをクローンします
		private void CloneInstance( CnWbsBodyColumn source ) {
			// ＷＢＳの種類
			this._wbsKind = source._wbsKind;
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
