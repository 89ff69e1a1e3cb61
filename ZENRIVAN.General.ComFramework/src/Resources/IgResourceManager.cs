namespace ZENRIVAN.General.ComFramework.Resources
{
    using System.Globalization;

    /// <summary>
    /// リソース管理クラスを表します。
    /// </summary>
    public interface IgResourceManager
    {
        #region プロパティ

        /// <summary>
        /// 指定したキーに関連付けられたリソース情報を取得します。
        /// </summary>
        /// <param name="key">リソース情報を取得する紐付けるキー。</param>
        /// <returns>指定したキーに関連付けられたリソース情報。</returns>
        IgResource this[string key]
        { get; }

        /// <summary>
        /// 現在の言語情報を設定します。
        /// </summary>
        CultureInfo CultureInfo { set; }

        #endregion


        #region メソッド

        /// <summary>
        /// クラスに指定したリソース情報を登録します。
        /// </summary>
        /// <param name="key">リソースカテゴリ。</param>
        /// <param name="resource">リソース情報。</param>
        void Add(string key, IgResource resource);

        /// <summary>
        /// クラスから指定したリソース情報を削除します。
        /// </summary>
        /// <param name="key">リソースカテゴリ。</param>
        void Remove(string key);

        /// <summary>
        /// 指定したキーとパスに対応するリソース情報を取得します。
        /// </summary>
        /// <param name="key">リソースカテゴリ。</param>
        /// <param name="path">リソースパス。</param>
        /// <returns>指定したキーに関連付けられたリソース情報。</returns>
        IgResource GetResource(string key, string path);

        #endregion
    }
}
