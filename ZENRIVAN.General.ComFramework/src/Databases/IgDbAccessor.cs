namespace ZENRIVAN.General.ComFramework.Databases
{
    using System;
    using System.Data;
    using System.Collections;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// DB接続クラスのインタフェースを提供します。
    /// </summary>
    public interface IgDbAccessor : System.IDisposable, IgDisposable
    {
        #region メソッド

        /// <summary>
        /// SQLを実行します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <returns>実行結果。</returns>
        System.Data.DataTable ExecuteQuery(string sql);

        /// <summary>
        /// パラメータ付SQLを実行します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>実行結果。</returns>
        System.Data.DataTable ExecuteQuery(string sql, Hashtable parameters);
        /// <summary>
        /// 登録済みストアドプロシージャを実行します。
        /// </summary>
        /// <param name="storedProcedureName">ストアドプロシージャ名。</param>
        /// <returns>実行結果。</returns>
        System.Data.DataTable ExecuteQueryBySP(string storedProcedureName);

        /// <summary>
        /// パラメータ付ストアドプロシージャを実行します。
        /// </summary>
        /// <param name="storedProcedureName">ストアドプロシージャ名。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>実行結果。</returns>
        System.Data.DataTable ExecuteQueryBySP(string storedProcedureName, Hashtable parameters);
        /// <summary>
        /// コマンドを実行して読み取り専用を返却します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <returns>実行結果。</returns>
        System.Data.IDataReader ExecuteReader(string sql);

        /// <summary>
        /// コマンドを実行して読み取り専用を返却します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>実行結果。</returns>
        System.Data.IDataReader ExecuteReader(string sql, Hashtable parameters);
        /// <summary>
        /// 登録済みストアドプロシージャを実行し、結果を読み取り専用で返却します。
        /// </summary>
        /// <param name="storedProcedureName">ストアドプロシージャ名。</param>
        /// <returns>実行結果。</returns>
        System.Data.IDataReader ExecuteReaderBySP(string storedProcedureName);

        /// <summary>
        /// パラメータ付ストアドプロシージャを実行し、結果を読み取り専用で返却します。
        /// </summary>
        /// <param name="storedProcedureName">ストアドプロシージャ名。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>実行結果。</returns>
        System.Data.IDataReader ExecuteReaderBySP(string storedProcedureName, Hashtable parameters);

        /// <summary>
        /// クエリの最初の行の最初の列を取得します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <returns>クエリの最初の行の最初の列。</returns>
        object ExecuteScalar(string sql);

        /// <summary>
        /// クエリの最初の行の最初の列を取得します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>クエリの最初の行の最初の列。</returns>
        object ExecuteScalar(string sql, Hashtable parameters);

        /// <summary>
        /// コマンドを実行後、影響を受けた行数を取得します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <returns>影響を受けた行数。</returns>
        int ExecuteNonQuery(string sql);

        /// <summary>
        /// コマンドを実行後、影響を受けた行数を取得します。
        /// </summary>
        /// <param name="sql">SQL。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>影響を受けた行数。</returns>
        int ExecuteNonQuery(string sql, Hashtable parameters);

        /// <summary>
        /// 登録済みストアドプロシージャを実行後、影響を受けた行数を取得します。
        /// </summary>
        /// <param name="storedProcedureName">ストアドプロシージャ名。</param>
        /// <returns>影響を受けた行数。</returns>
        int ExecuteNonQueryBySP(string storedProcedureName);

        /// <summary>
        /// パラメータ付ストアドプロシージャを実行後、影響を受けた行数を取得します。
        /// </summary>
        /// <param name="storedProcedureName">ストアドプロシージャ名。</param>
        /// <param name="parameters">パラメータ。</param>
        /// <returns>影響を受けた行数。</returns>
        int ExecuteNonQueryBySP(string storedProcedureName, Hashtable parameters);

        #endregion
    }
}
