namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
	/// <summary>
	/// IDisposable を継承した ComboBox クラスです。
	/// </summary>
	public class CgDisposableComboBox : System.Windows.Forms.ComboBox, IgDisposableComboBox
	{
#region 構築と初期化と破棄

		#region コンストラクタ

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		public CgDisposableComboBox()
		{
			//instance を初期化します。
			this.InitializeInstance();
		}
		
		#endregion

		#region デストラクタ

		/// <summary>
		/// instance のリソースを開放します。
		/// </summary>
		~CgDisposableComboBox()
		{
			//このメソッドを呼んでください。
			this.Dispose(false);
		}

		#endregion

		#region 破棄

		/// <summary>
		/// リソースを開放します。
		/// </summary>
		/// <param name="disposing">管理対象及び管理対象外リソースを破棄する場合は true。管理対象外リソースだけ破棄する場合は false</param>
		protected sealed override void Dispose(bool disposing)
		{
			//既に破棄されているかどうかを検証します。
			if(!this.IsDisposed)
			{
				//破棄します。
				this.DisposeCore(disposing);
				// The control's own teardown runs after the subclass cleanup in DisposeCore.
				base.Dispose (disposing);
			}
		}

		/// <summary>
		/// リソースを解放する。
		/// </summary>
		/// <param name="disposing">管理対象及び管理対象外リソースを破棄する場合は true。管理対象外リソースだけ破棄する場合は false</param>
		protected virtual void DisposeCore(bool disposing)
		{
			if(disposing)
			{
				//instance を終了する
				this.TerminateInstance();
			}
		}

		#endregion

#endregion

#region プロパティ

		/// <summary>
		/// ComboBox 型にキャストします。
		/// </summary>
		public System.Windows.Forms.ComboBox AsComboBox
		{
			get { return this; }
		}

#region IgDisposable メンバ

		/// <summary>
		/// オブジェクトが破棄されているかどうかを表す値を取得します。
		/// </summary>
		bool ComFramework.SubClasses.Systems.IgDisposable.IsDisposed
		{
			// The control's IsDisposed is forwarded so that callers using the interface see the
			// same state.
			get { return this.IsDisposed; }
		}

#endregion

#endregion

#region 初期化と終了

		#region 初期化

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			//描画のダブルバッファリング
			this.DoubleBuffered = true;
		}

		#endregion

		#region 終了

		/// <summary>
		/// instance を終了する
		/// </summary>
		private void TerminateInstance()
		{
			//何もしない
		}

		#endregion

#endregion
	}
}
