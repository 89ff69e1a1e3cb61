/*
 * WBS row header column whose WbsKind setter also controls resizing. Kind No makes the column
 * fixed, and any other kind makes it resizable. The initial No and the value copied when cloning
 * are assigned to the field directly, bypassing the setter. As a result, neither path changes
 * CanResize itself.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns {
	[System.Serializable]
	// ＷＢＳ行見出し列クラス
	public class CnWbsRowHeaderColumn : AnWbsColumn, InWbsRowHeaderColumn {
		// ＷＢＳの種類
		private EnWbsKind _wbsKind;

		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnWbsRowHeaderColumn( InWbsRowHeaderPanel ownerWbsRowHeaderPanel )
			: base( ownerWbsRowHeaderPanel ) {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// コピーコンストラクタ
		protected CnWbsRowHeaderColumn( CnWbsRowHeaderColumn source )
			: base( source ) {
			// インスタンスメンバをクローンします
			CloneInstance( source );
		}
		// デストラクタ
		~CnWbsRowHeaderColumn() {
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
				if ( value != this._wbsKind ) {
					this._wbsKind = value;
				}

				// 可変性
				if ( value == EnWbsKind.No ) {
					base.CanResize = false;
				} else {
					base.CanResize = true;
				}
			}
		}

		// 複製を生成する
		public override object Clone() {
			// The clone takes the source's kind through the field, not the setter. The setter's
			// CanResize rule is therefore not reapplied to the copy.
			return new CnWbsRowHeaderColumn( this );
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
		private void CloneInstance( CnWbsRowHeaderColumn source ) {
			// ＷＢＳの種類
			this._wbsKind = source._wbsKind;
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
