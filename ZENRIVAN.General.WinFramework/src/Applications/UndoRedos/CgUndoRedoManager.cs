namespace ZENRIVAN.General.WinFramework.Applications.UndoRedos
{
	/// <summary>
	/// IgUndoRedoManager を継承したクラスを表します。
	/// </summary>
	public sealed class CgUndoRedoManager : AgUndoRedoManager
	{
#region メンバ変数

		/// <summary>同期オブジェクト</summary>
		static readonly object __syncRoot = new object();
		/// <summary>IgUndoRedoManager</summary>
		static volatile IgUndoRedoManager __manager = null;
		
#endregion

#region プロパティ

		/// <summary>
		/// IgUndoRedoManager を取得します。
		/// </summary>
		public static IgUndoRedoManager Global
		{
			get
			{
				// Double-checked locking creates the shared manager exactly once. The volatile
				// field stops another thread from seeing a reference to a manager that is not yet
				// fully built.
				if (__manager == null) //1回目のチェック。
				{
					lock (__syncRoot) //同期化開始
					{
						if (__manager == null) //2回目のチェック。
						{
							__manager = new CgUndoRedoManager();
						}
					} //同期化終了
				}
				return __manager;
			}
		}

#endregion

#region 構築と初期化と破棄

		#region コンストラクタ

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		public CgUndoRedoManager()
		{
			//instance を初期化します。
			this.InitializeInstance();
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// instance のリソースを開放します。
		/// </summary>
		~CgUndoRedoManager()
		{
		}

		#endregion

#endregion

#region 初期化

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		private void InitializeInstance()
		{
		}

#endregion
	}
}
