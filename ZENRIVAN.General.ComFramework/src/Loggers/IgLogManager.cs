namespace ZENRIVAN.General.ComFramework.Loggers
{
    /// <summary>
    /// ログ管理クラスのインターフェースクラスを提供します。
    /// </summary>
    public interface IgLogManager
    {
        #region メソッド

        /// <summary>
        /// 指定したキーに関連付けられたログ情報を取得します。
        /// </summary>
        /// <param name="key">ログ情報を取得する紐付けるキー。</param>
        /// <returns>指定したキーに関連付けられたログ情報。</returns>
        IgLogger this[string key]
        {
            // Only a getter is declared, so loggers are registered and replaced only through Add
            // and Remove.
            get;
        }


        /// <summary>
        /// クラスに指定したログインスタンスを登録します。
        /// </summary>
        /// <param name="key">ロガーカテゴリ。</param>
        /// <param name="logger">ロガー情報。</param>
        void Add(string key, IgLogger logger);

        /// <summary>
        /// クラスから指定したログクラスを削除します。
        /// </summary>
        /// <param name="key">ロガーカテゴリ。</param>
        void Remove(string key);

        /// <summary>
        /// クラスから全てのログクラスを削除します。
        /// </summary>
        void RemoveAll();
        #endregion
    }
}
