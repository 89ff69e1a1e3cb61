namespace ZENRIVAN.General.ComFramework.Resources
{
    using System.Drawing;
    using System.Globalization;

    using ZENRIVAN.General.ComFramework.Utils;

    /// <summary>
    /// リソースファイルを読込、取得を行います。
    /// </summary>
    public interface IgResource
    {
        #region プロパティ

        /// <summary>
        /// 格納しているリソースマネージャの言語情報を設定します。
        /// </summary>
        CultureInfo CultureInfo { set; }

        #endregion


        #region メソッド

        /// <summary>
        /// 汎用リソースを取得します。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>汎用リソース情報。</returns>
        object GetObject(string key);

        /// <summary>
        /// 汎用リソースをビットマップ形式で取得します。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>ビットマップリソース情報。</returns>
        Bitmap GetBitmap(string key);

        /// <summary>
        /// 汎用リソースをアイコン形式で取得します。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>アイコンリソース情報。</returns>
        Icon GetIcon(string key);

        /// <summary>
        /// 汎用リソースを文字列形式で取得します。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>文字列リソース情報。</returns>
        string GetString(string key);

        #endregion
    }
}
