namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    /// 構成情報管理クラスのインタフェースクラスを提供します。
    /// </summary>
    public interface IgConfigurationManager
    {
        #region プロパティ

        /// <summary>
        /// 指定したキーに関連付けられた構成情報を取得します。
        /// </summary>
        /// <param name="key">構成情報を取得する紐付けるキー。</param>
        /// <returns>指定したキーに関連付けられた構成情報。</returns>
        IgConfiguration this[string key]
        {
            // Only a getter is declared; entries are registered through Add, so the indexer cannot
            // be used to replace a configuration.
            get;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// クラスに指定した構成情報を登録します。
        /// </summary>
        /// <param name="key">構成情報カテゴリ。</param>
        /// <param name="configuration">構成情報。</param>
        void Add(string key, IgConfiguration configuration);

        /// <summary>
        /// クラスから指定した構成情報を削除します。
        /// </summary>
        /// <param name="key">構成情報カテゴリ。</param>
        void Remove(string key);

        /// <summary>
        /// クラスから全ての構成情報を削除します。
        /// </summary>
        void RemoveAll();

        /// <summary>
        /// 指定した構成情報の読込を行います。
        /// </summary>
        /// <param name="key">構成情報カテゴリ。</param>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool Load(string key);

        /// <summary>
        /// 全ての構成情報の読込を行います。
        /// </summary>
        void LoadAll();

        /// <summary>
        /// 指定した構成情報の保存を行います。
        /// </summary>
        /// <param name="key">構成情報カテゴリ。</param>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool Save(string key);

        /// <summary>
        /// 全ての構成情報の保存を行います。
        /// </summary>
        void SaveAll();

        #endregion
    }
}
