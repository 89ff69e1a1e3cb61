namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    /// DBプロバイダを提供するファクトリの定義を提供します。
    /// </summary>
    public interface IgDbProviderFactory
    {
        #region プロパティ

        /// <summary>
        /// DBプロバイダを取得します。
        /// </summary>
        /// <value>DBプロバイダのインスタンス。</value>
        IgDbProvider Provider { get; }

        #endregion
    }
}
