namespace ZENRIVAN.General.ComFramework.Configurations
{
    using System;
    using ZENRIVAN.General.ComFramework.Configurations;

    /// <summary>
    /// 汎用構成情報のセクション情報のインタフェースを提供します。
    /// </summary>
    public interface IgSection : ICloneable
    {
        #region メソッド

        /// <summary>
        /// 汎用的にセクション情報を読み込みます。
        /// </summary>
        /// <param name="configuration">設定情報クラス。</param>
        void Load(IgConfiguration configuration);

        /// <summary>
        /// 汎用的にセクション情報を保存します。
        /// </summary>
        /// <param name="configuration">設定情報クラス。</param>
        void Save(IgConfiguration configuration);

        #endregion
    }
}
