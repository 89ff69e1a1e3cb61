namespace ZENRIVAN.General.ComFramework.Configurations
{
    using System;
    using ZENRIVAN.General.ComFramework.Files.Xmls;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// XmlConfigurationクラスのインタフェースを提供します。
    /// </summary>
    public interface IgXmlConfiguration : System.IDisposable, System.ICloneable, IgConfiguration, IgDisposable
    {
        #region メソッド

        /// <summary>
        /// ルート要素の開始を書き込みます。
        /// </summary>
        void WriteStartRoot();

        /// <summary>
        /// ルート要素の終了を書き込みます。
        /// </summary>
        void WriteEndRoot();

        /// <summary>
        /// セクション要素の開始を書き込みます。
        /// </summary>
        /// <param name="section">セクション名。</param>
        void WriteStartSection(string section);

        /// <summary>
        /// セクション要素の終了を書き込みます。
        /// </summary>
        void WriteEndSection();

        /// <summary>
        /// アイテム要素を書き込みます。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <param name="value">値。</param>
        void WriteItem(string key, int value);

        /// <summary>
        /// アイテム要素を書き込みます。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <param name="value">値。</param>
        void WriteItem(string key, string value);

        #endregion
    }
}
