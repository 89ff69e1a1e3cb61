/*
 * Supplies SQL Server versions of the ADO.NET objects declared by the base provider, returning
 * each as a new, unconfigured instance.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    /// SQL Serverデータベース用操作クラス
    /// </summary>
    public class CgSqlServerProvider : AgDbProvider
    {
        #region コンストラク
        /// <summary>
        /// SQL Serverデータベース操作クラスのための初期化処理メソッド
        /// </summary>
        public CgSqlServerProvider()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgSqlServerProvider()
        {

        }
        #endregion

        #region IgDataProviderインターフェースメンバ
        /// <summary>
        /// データベースアクセス用基本クラス：IDbConnection生成用メンバ
        /// </summary>
        /// <returns>本体事情に応じたIDbConnectionインターフェース</returns>
        public override IDbConnection CreateConnection()
        {
            // The connection has no connection string yet, so the caller must set ConnectionString
            // before opening it.
            return new SqlConnection();
        }
        /// <summary>
        /// データベースアクセス用基本クラス：IDbCommand生成用メンバ
        /// </summary>
        /// <returns>本体事情に応じたIDbCommandインターフェース</returns>
        public override IDbCommand CreateCommand()
        {
            // The command starts with no text and no connection; the caller assigns both.
            return new SqlCommand();
        }
        /// <summary>
        /// データベースアクセス用基本クラス：IDbDataParameter生成用メンバ
        /// </summary>
        /// <returns>本体事情に応じたIDbDataParameterインターフェース</returns>
        public override IDbDataParameter CreateParameter()
        {
            return new SqlParameter();
        }
        /// <summary>
        /// データベースアクセス用基本クラス：IDbDataAdapter生成用メンバ
        /// </summary>
        /// <param name="command">コマンドインスタンス</param>
        /// <returns>本体事情に応じたIDbDataAdapterインターフェース</returns>
        public override DbDataAdapter CreateAdapter(IDbCommand command)
        {
            // The as cast turns a command of another provider type into null, and the adapter is
            // then created without a select command. Commands from CreateCommand pass through
            // unchanged.
            return new SqlDataAdapter(command as SqlCommand);
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// データベースアクセス基本クラス初期化処理メソッド
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
    }
}
