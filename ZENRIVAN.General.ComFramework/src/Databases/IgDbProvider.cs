namespace ZENRIVAN.General.ComFramework.Databases
{
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// DBプロバイダクラスの定義を提供する。
    /// </summary>
    public interface IgDbProvider
    {
        #region メソッド

        /// <summary>
        /// 接続情報の作成を行います。
        /// </summary>
        /// <returns>接続情報クラスのインスタンス。</returns>
        IDbConnection CreateConnection();

        /// <summary>
        /// コマンド情報の作成を行います。
        /// </summary>
        /// <returns>コマンドクラスのインスタンス。</returns>
        IDbCommand CreateCommand();

        /// <summary>
        /// パラメータ情報の作成を行います。
        /// </summary>
        /// <returns>パラメータクラスのインスタンス。</returns>
        IDbDataParameter CreateParameter();

        /// <summary>
        /// アダプタ情報の作成を行います。
        /// </summary>
        /// <param name="command">コマンド。</param>
        /// <returns>アダプタクラスのインスタンス。</returns>
        DbDataAdapter CreateAdapter(IDbCommand command);

        #endregion
    }
}
