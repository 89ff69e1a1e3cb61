namespace ZENRIVAN.General.ComFramework.Configurations
{
    using System;
    using System.Text;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// 構成情報の読み書きを行うインタフェースを提供します。
    /// </summary>
    public interface IgConfiguration : System.IDisposable, System.ICloneable, IgDisposable
    {
        #region プロパティ

        /// <summary>
        /// 構成情報ファイルのパスのゲッターを取得します。
        /// </summary>
        string Path { get; }

        /// <summary>
        /// 構成情報ファイルのエンコードの種類のゲッターを取得します。
        /// </summary>
        Encoding Encode { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// 指定したセクション、キーの値を取得します。
        /// </summary>
        /// <param name="section">セクション。</param>
        /// <param name="key">キー。</param>
        /// <param name="def">デフォルト値。</param>
        /// <returns>指定したセクション、キーの値。</returns>
        int GetValue(string section, string key, int def);

        /// <summary>
        /// 指定したセクション、キーの値を取得します。
        /// </summary>
        /// <param name="section">セクション。</param>
        /// <param name="key">キー。</param>
        /// <param name="def">デフォルト値。</param>
        /// <returns>指定したセクション、キーの値。</returns>
        string GetValue(string section, string key, string def);

        /// <summary>
        /// 指定したセクション、キー、値を書き換えます。
        /// </summary>
        /// <param name="section">セクション。</param>
        /// <param name="key">キー。</param>
        /// <param name="value">値。</param>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool SetValue(string section, string key, int value);

        /// <summary>
        /// 指定したセクション、キー、値を書き換えます。
        /// </summary>
        /// <param name="section">セクション。</param>
        /// <param name="key">キー。</param>
        /// <param name="value">値。</param>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool SetValue(string section, string key, string value);

        /// <summary>
        /// ファイルを読み込みます。
        /// </summary>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool Load();

        /// <summary>
        /// ファイルを保存します。
        /// </summary>
        /// <returns>呼び出し結果。成功した場合はtrue、それ以外はfalse。</returns>
        bool Save();

        #endregion
    }
}
