using ZENRIVAN.General.ComFramework.Utils;


namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	///<summary>
	///<p>
    /// コマンドビルダのすべてのインプリメントされたクラスのための抽象基底クラスです。
	///</p>
	///</summary>
	///<overview>
	///<p>
    /// コマンドビルダのすべてのインプリメントされたクラスのための抽象基底クラスです。
	///</p>
	///</overview>
    public abstract class AgCommandBuilder : IgCommandBuilder
	{
        #region CgForm
        #region フィールド
        #region プライベート

        /// <summary>
        /// This is set once by the constructor through a private setter, so subclasses can read it
        /// but cannot change it.
        /// </summary>
        private System.Type _commandType = null;

        #endregion
        #endregion

        #region コンストラクタ＆デストラクタ

        ///<summary>
        ///<p>
        /// 新規インスタンスを作成します。
        ///</p>
        ///</summary>
        protected AgCommandBuilder(System.Type commandType)
		{
            // インスタンスを初期化します。
            InitializeInstance(commandType);
		}

        ///<summary>
        ///<p>
        /// このインスタンスが破棄されるときに呼ばれます。
        ///</p>
        ///</summary>
        ~AgCommandBuilder()
		{
		}

        #endregion

        #region プロパティ
        #region 保護

        protected System.Type CommandType
        {
            get
            {
                return _commandType;
            }
            private set
            {
                System.Type commandType = value;
                _commandType = commandType;
            }
        }

        #endregion
        #endregion
        #endregion

        #region メソッド
        #region パブリック

        /// <summary>
        /// <p>
        /// このビルダによって処理できる コマンド インスタンスを生成します。
        /// </p>
        /// </summary>
        /// <returns>生成する Command インポート インスタンス、ない場合 <tt>null</tt>参照</returns>
        public IgCommand Create()
        {
            // The command is created by reflection from the stored type, so that type must be
            // creatable by CgInstanceUtil; otherwise the result follows whatever that utility
            // does.
            return (IgCommand)CgInstanceUtil.Create(this.CommandType);
        }

        /// <summary>
        /// <p>
        /// コマンドリクエストが、どのコマンドビルダで処理できるか否かを返します。
        /// </p>
        /// </summary>
        /// <param name="commandRequest">
        /// コマンドリクエスト。
        /// </param>
        /// <returns>
        /// <tt>true：処理できる。</tt>、<tt>false：処理できない。</tt>
        /// </returns>
        public abstract bool CanHandle(ZENRIVAN.General.WinFramework.Applications.Commands.IgCommandRequest commandRequest);

        #endregion

        #region プライベート

        /// <summary>
        /// A null commandType is stored as it is, without a check, and only shows up later when
        /// Create is called.
        /// </summary>
        private void InitializeInstance(System.Type commandType)
        {
            this.CommandType = commandType;
        }

        #endregion

        #endregion
    }


}
