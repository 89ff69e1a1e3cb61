namespace ZENRIVAN.General.ComFramework.Databases
{
    using System;
    using System.Data;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// DB接続クラスのインタフェースを提供します。
    /// </summary>
    public interface IgDbConnector : System.IDisposable, IgDisposable
    {
        #region プロパティ

        /// <summary>
        /// DBをオープンしている場合はtrue。それ以外はfalse。
        /// </summary>
        bool IsOpened
        { get; }

        /// <summary>
        /// DB接続を取得します。
        /// </summary>
        /// <value>接続クラスのインスタンス。</value>
        IDbConnection Connection
        { get; }

        /// <summary>
        /// トランザクションを実施しているかを取得します。
        /// </summary>
        bool IsTransacted
        { get; }

        /// <summary>
        /// トランザクションを取得します。
        /// </summary>
        /// <value>トランザクションのインスタンス。</value>
        IDbTransaction Transaction
        { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// 接続を開きます。
        /// </summary>
        /// <returns>接続。</returns>
        IDbConnection Open();

        /// <summary>
        /// 接続を開きます。
        /// </summary>
        /// <param name="connectionString">接続文字列。</param>
        /// <returns>接続。</returns>
        IDbConnection Open(string connectionString);

        /// <summary>
        /// 接続を閉じます。
        /// </summary>
        void Close();

        /// <summary>
        /// トランザクションを開始します。
        /// </summary>
        /// <returns>トランザクション。</returns>
        IDbTransaction BeginTransaction();

        /// <summary>
        /// トランザクションをコミットします。
        /// </summary>
        void Commit();

        /// <summary>
        /// トランザクションをロールバックします。
        /// </summary>
        void Rollback();

        #endregion
    }
}
