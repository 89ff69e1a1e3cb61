/*
 * Print setting form that passes its print request to the page setting form it extends and adds no
 * state of its own. Its designer part only resizes the inherited extended container panel and sets
 * the form's size and title. Construction runs the base constructor, then InitializeInstance, then
 * InitializeComponent.
 */
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints {
	// 印刷設定フォーム
	public partial class CnGanttChartPrintSettingForm : CnGanttChartPageSettingForm {
		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnGanttChartPrintSettingForm( IgPrintRequest printRequest )
			: base( printRequest ) {
			// インスタンスメンバを初期化します
			InitializeInstance();

			// デザイナ部分を初期化します
			InitializeComponent();
		}
		// デストラクタ
		~CnGanttChartPrintSettingForm() {
			// クラスデストラクタに破棄処理を依頼します
			Dispose( false );
		}

		//-----------------------------------------------------------------------------------
		// 異常系処理
		//-----------------------------------------------------------------------------------

		// 破棄処理
		protected override void DisposeCore( bool disposing ) {
			// The empty TerminateInstance is reached only on explicit disposal, because the
			// finalizer passes false.
			if ( disposing ) {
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
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
